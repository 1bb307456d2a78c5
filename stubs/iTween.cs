// A small working replacement of the iTween plug-in (a free Unity package that no registry serves):
// ScaleTo, RotateTo on z and MoveTo add a component that eases the target to the value over "time"
// seconds, then removes itself.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    private Vector3 from;
    private Vector3 to;
    private float time;
    private float elapsed;
    private Action<Vector3> apply;

    /// <summary>
    /// Pairs of name and value, such as "time", 1.
    /// </summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Transform t = target.transform;
        Launch(target, t.localScale, (Vector3)args["scale"], args["time"], v => t.localScale = v);
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        Transform t = target.transform;
        Vector3 angles = t.rotation.eulerAngles;
        Vector3 final = new Vector3(angles.x, angles.y, Convert.ToSingle(args["z"]));
        Launch(target, angles, final, args["time"], v => t.rotation = Quaternion.Euler(v));
    }

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        Transform t = target.transform;
        Launch(target, t.position, position, time, v => t.position = v);
    }

    private static void Launch(GameObject target, Vector3 from, Vector3 to, object time, Action<Vector3> apply)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.from = from;
        tween.to = to;
        tween.time = Convert.ToSingle(time);
        tween.apply = apply;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = Math.Min(elapsed / time, 1f);
        // Eases in and out.
        apply(Vector3.Lerp(from, to, t * t * (3 - 2 * t)));
        if (t >= 1)
        {
            Destroy(this);
        }
    }
}
