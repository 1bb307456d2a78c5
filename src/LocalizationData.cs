/*
 * Serializable shapes for JsonUtility: a JSON object holding an items array of key and value
 * pairs.
 */
using UnityEngine;

[System.Serializable]
public class LocalizationData
{
    public LocalizationItem[] items;

}

[System.Serializable]
public class LocalizationItem
{
    public string key;
    public string value;
}
