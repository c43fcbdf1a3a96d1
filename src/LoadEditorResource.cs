/*
 * Resolves extensionless asset paths to loaded assets inside the Unity editor through
 * UnityEditor.AssetDatabase. InitResourcesLoadPath hands LoadEditorModelResources to
 * Bundle.AssetBundleLoad as a delegate. Each lookup first checks the hit and miss caches. It then
 * asks GetAssetExtension for the file's extension and loads "Assets" + path + extension.
 * GetAssetExtension reads a directory once and records the extension of every non-.meta file in
 * it, so later lookups in the same folder skip the disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class LoadEditorResource
{
    /// <summary>
    /// Loaded assets, keyed by the exact path string passed in, letter case included.
    /// </summary>
    private static Dictionary<string, UnityEngine.Object> TempAssetEditorDic = new Dictionary<string, UnityEngine.Object>();
    /// <summary>
    /// Maps a directory (absolute, with a trailing slash) to a map from each file's lowercase path,
    /// relative to dataPath and without extension, to its extension, e.g. "/art/hero" to ".prefab".
    /// </summary>
    private static Dictionary<string, Dictionary<string, string>> TempAssetFileExtension = new Dictionary<string, Dictionary<string, string>>();
    /// <summary>
    /// Paths that produced no asset; Contains searches this list linearly.
    /// </summary>
    private static List<string> EmptyAssetPath = new List<string>();

    public static void InitResourcesLoadPath()
    {
        Bundle.AssetBundleLoad.Instance.SetEditorModelLoadResourcesDelegate(LoadEditorModelResources);
    }

    /// <summary>
    /// Path is relative to Application.dataPath and carries no extension. Hits and misses are both
    /// cached, so a missing asset is looked up only once.
    /// </summary>
    public static UnityEngine.Object LoadEditorModelResources(string path)
    {
        UnityEngine.Object result = null;
        if (TempAssetEditorDic.TryGetValue(path, out result) || EmptyAssetPath.Contains(path))
        {
            return result;
        }
        // An empty extension means no matching file was found, so the load is skipped and the path
        // goes on the miss list.
        string extension = GetAssetExtension(path);
        if (!string.IsNullOrEmpty(extension))
        {
            result = UnityEditor.AssetDatabase.LoadAssetAtPath("Assets" + path + extension, typeof(UnityEngine.Object));
        }
        if (result == null)
        {
            EmptyAssetPath.Add(path);
        }
        else
        {
            TempAssetEditorDic[path] = result;
        }
        return result;
    }

    private static string GetAssetExtension(string path)
    {
        string result = string.Empty;
        string assetDataPath = UnityEngine.Application.dataPath + path;
        string lowerPath = assetDataPath;
        // Cuts after the last slash: for "/Art/Hero" this leaves ".../Assets/Art/", and the
        // following Replace leaves "hero" as the name to match.
        assetDataPath = assetDataPath.Remove(assetDataPath.LastIndexOf('/') + 1);
        lowerPath = lowerPath.Replace(assetDataPath, string.Empty).ToLower();
        Dictionary<string, string> dic = null;
        if (TempAssetFileExtension.TryGetValue(assetDataPath, out dic))
        {
            // Keys were built from FullName with dataPath removed, so they begin with '/' and
            // match a path such as "/Art/Hero" once it is lowercased.
            dic.TryGetValue(path.ToLower(), out result);
            return result;
        }
        dic = new Dictionary<string, string>();
        TempAssetFileExtension[assetDataPath] = dic;
        if (Directory.Exists(assetDataPath))
        {
            DirectoryInfo info = new DirectoryInfo(assetDataPath);
            FileInfo[] files = info.GetFiles();
            for (int i = 0; i < files.Length; i++)
            {
                if (files[i].Name.EndsWith(".meta"))
                {
                    continue;
                }

                string fileName = files[i].Name;
                string extension = Path.GetExtension(fileName);
                // The name without its extension must match, as the cached lookups do.
                if (Path.GetFileNameWithoutExtension(fileName).ToLower() == lowerPath)
                {
                    result = extension;
                }
                string lowPath = files[i].FullName.Replace("\\", "/").Replace(UnityEngine.Application.dataPath, string.Empty);
                lowPath = lowPath.Remove(lowPath.LastIndexOf('.')).ToLower();
                dic[lowPath] = extension;
            }
        }
        return result;
    }
}
