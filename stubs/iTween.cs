// Stand-in for the iTween animation library: animates nothing, PunchScale prints the object and the
// amounts it would punch by.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
    /// <summary>
    /// Builds the table from name, value pairs.
    /// </summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void PunchScale(GameObject target, Hashtable args)
    {
        Console.WriteLine("iTween.PunchScale: " + target.transform.Path() + " x=" + args["x"] + " y=" + args["y"] + " z=" + args["z"]);
    }
}
