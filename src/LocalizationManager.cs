/*
 * Persistent singleton that loads a key-to-text table from a JSON resource in Awake and answers
 * lookups for LocalizedText. It loads the Spanish file when the system language is Spanish and the
 * English file otherwise.
 */
using UnityEngine;
using System.Collections.Generic;

public class LocalizationManager : MonoBehaviour
{

    public static LocalizationManager instance;

    private Dictionary<string, string> localizedText;
    private bool isReady = false;
    private string missingTextString = "Localized text not found";

    void Awake()
    {
        // Only the first instance loads the table; any later duplicate destroys its own
        // GameObject, so one table serves all scenes.
        if (instance == null)
        {
            instance = this;

            if (Application.systemLanguage == SystemLanguage.Spanish)
            {
                LoadLocalizedText("textos_es");
            }
            else
            {
                LoadLocalizedText("textos_en");
            }

        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }

        DontDestroyOnLoad(gameObject);
    }

    public void LoadLocalizedText(string fileName)
    {

        // A new dictionary is made before loading, so a missing file leaves an empty table rather
        // than a null one, and every lookup then returns missingTextString.
        localizedText = new Dictionary<string, string>();
        TextAsset jsonFile = Resources.Load<TextAsset>(fileName);
        if (jsonFile != null)
        {
            string dataAsJson = jsonFile.text;
            LocalizationData loadedData = JsonUtility.FromJson<LocalizationData>(dataAsJson);

            for (int i = 0; i < loadedData.items.Length; i++)
            {
                // Dictionary.Add throws on a repeated key, which ends the load before isReady is
                // set.
                localizedText.Add(loadedData.items[i].key, loadedData.items[i].value);
            }
            Debug.Log("Data loaded, dictionary contains: " + localizedText.Count + " entries");
        }
        else
        {
            Debug.LogError("Cannot find file! " + fileName);
        }

        // Ready is set even when the file was not found.
        isReady = true;

    }

    public string GetLocalizedValue(string key)
    {
        // Unknown keys return the placeholder text instead of throwing.
        string result = missingTextString;
        if (localizedText.ContainsKey(key))
        {
            result = localizedText[key];
        }

        return result;
    }

    public bool GetIsReady()
    {
        return isReady;
    }



}
