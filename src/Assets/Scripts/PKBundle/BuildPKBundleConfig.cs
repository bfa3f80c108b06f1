/*
 * Holds the path entries used when building PK bundles. loadData replaces PathList with the input,
 * skipping entries already added. GetPathList returns the entries whose id matches.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
/// <summary>
/// 打包PKBundle 时素材路径配置文件
/// </summary>
public class BuildPKBundleConfig
{
    private static BuildPKBundleConfig instance;
    public List<BuildPKPathData> PathList = new List<BuildPKPathData>();

    public BuildPKBundleConfig()
    {

    }

    public static BuildPKBundleConfig Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new BuildPKBundleConfig();
            }
            return instance;
        }
    }

    public void loadData(List<BuildPKPathData> p_list)
    {
        if (PathList == null)
        {
            PathList = new List<BuildPKPathData>();
        }
        PathList.Clear();
        foreach (BuildPKPathData t in p_list)
        {
            // Duplicate detection uses BuildPKPathData's equality, so what counts as a repeat
            // depends on how that type compares.
            if (!PathList.Contains(t))
            {
                PathList.Add(t);
            }
        }

    }

    /// <summary>
    /// Returns a new list in PathList order; it is empty when no entry has this id.
    /// </summary>
    public List<BuildPKPathData> GetPathList(string id)
    {
        List<BuildPKPathData> _list = new List<BuildPKPathData>();

        foreach (BuildPKPathData v in PathList)
        {
            if (PathList.Contains(v) && v.id.Equals(id))
            {
                _list.Add(v);
            }
        }
        return _list;
    }
}
