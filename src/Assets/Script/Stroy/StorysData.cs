/*
 * Holds one static HashSet of strings, shared across the whole process.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class StorysData
{
    public StorysData()
    {
    }

    public static HashSet<string> setStorys = new HashSet<string>();
  
}
