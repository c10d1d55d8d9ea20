// Working replacement for the Easy Save asset (ES3), written from its callers in src/: values kept
// by key in SaveFile.es3 (JSON) in the program's data folder and written at each Save, each read
// back as the type it was saved as. Nothing here is the asset's code.
using UnityEngine;

public static class ES3
{
    private static readonly KeyValueFile file = new KeyValueFile("SaveFile.es3");

    public static void Save<T>(string key, T value)
    {
        file.Set(key, value);
        file.Write();
    }

    public static T Load<T>(string key, T defaultValue) => file.Get(key, defaultValue);

    public static bool KeyExists(string key) => file.Has(key);
}
