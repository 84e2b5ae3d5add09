/*
 * Keeps six hazard text tables as JSON files under StreamingAssets and mirrors them into
 * DataBase.instance. Start first makes sure the UserData folder exists. It then writes defaults
 * for each table whose file is missing, and only after that loads all six. On a first run each
 * list is therefore filled by its Initialize method, written, and read straight back. The public
 * Save methods write the current DataBase lists over their files, and the public Load methods
 * replace the lists from the files, each category following the same pattern with its own path and
 * list.
 */
using System.IO;
using UnityEngine;
using Newtonsoft.Json;

public class SaveFile : MonoBehaviour
{
    /// <summary>
    /// The paths are recomputed on every access, each from streamingAssetsPath plus a fixed file
    /// name, one per hazard category.
    /// </summary>
    private string noiseFile => Application.streamingAssetsPath + "/Noise.txt";
    private string fallFile => Application.streamingAssetsPath + "/Fall.txt";
    private string solventFile => Application.streamingAssetsPath + "/Solvent.txt";
    private string highTemperatureFile => Application.streamingAssetsPath + "/HighTemperature.txt";
    private string engineeringFile => Application.streamingAssetsPath + "/Engineering.txt";
    private string dustFile => Application.streamingAssetsPath + "/Dust.txt";
    private void Start()
    {
        if (!Directory.Exists(Application.dataPath + "/UserData"))
        {
            Directory.CreateDirectory(Application.dataPath + "/UserData");
        }

        // Creation must come before loading: the Load methods do nothing for a missing file, so
        // without this step a first run would keep only what the lists held before.
        CreateNoiseFile();
        CreateFallFile();
        CreateSolventFile();
        CreateHighTemperatureFile();
        CreateEngineeringFile();
        CreateDustFile();

        LoadNoiseFile();
        LoadFallFile();
        LoadSolventFile();
        LoadHighTemperatureFile();
        LoadEngineeringFile();
        LoadDustFile();
    }

    /// <summary>
    /// Fills noiseHazard with its defaults and writes it as indented JSON, but only when the file
    /// does not exist yet; an existing file, even an edited one, is never overwritten here.
    /// </summary>
    private void CreateNoiseFile()
    {
        if(!File.Exists(noiseFile))
        {
            DataBase.instance.InitializeNoiseData();
            StreamWriter fs = new StreamWriter(noiseFile, false);
            string JsonString = JsonConvert.SerializeObject(DataBase.instance.noiseHazard, Formatting.Indented);
            fs.Write(JsonString);
            fs.Close();
        }
    }

    /// <summary>
    /// Same as CreateNoiseFile for the fall table; InitializeFallData runs only when the file is
    /// absent.
    /// </summary>
    private void CreateFallFile()
    {
        if(!File.Exists(fallFile))
        {
            DataBase.instance.InitializeFallData();
            StreamWriter fs = new StreamWriter(fallFile, false);
            string JsonString = JsonConvert.SerializeObject(DataBase.instance.fallHazard, Formatting.Indented);
            fs.Write(JsonString);
            fs.Close();
        }
    }

    /// <summary>
    /// Solvent defaults are generated and written only for a missing file.
    /// </summary>
    private void CreateSolventFile()
    {
        if (!File.Exists(solventFile))
        {
            DataBase.instance.InitializeSolventData();
            StreamWriter fs = new StreamWriter(solventFile, false);
            string JsonString = JsonConvert.SerializeObject(DataBase.instance.solventHazard, Formatting.Indented);
            fs.Write(JsonString);
            fs.Close();
        }
    }

    /// <summary>
    /// High temperature defaults go to disk only when the file is absent.
    /// </summary>
    private void CreateHighTemperatureFile()
    {
        if (!File.Exists(highTemperatureFile))
        {
            DataBase.instance.InitializeHighTemperatureData();
            StreamWriter fs = new StreamWriter(highTemperatureFile, false);
            string JsonString = JsonConvert.SerializeObject(DataBase.instance.highTemperatureHazard, Formatting.Indented);
            fs.Write(JsonString);
            fs.Close();
        }
    }

    /// <summary>
    /// Engineering defaults are generated and written only for a missing file.
    /// </summary>
    private void CreateEngineeringFile()
    {
        if (!File.Exists(engineeringFile))
        {
            DataBase.instance.InitializeEngineeringData();
            StreamWriter fs = new StreamWriter(engineeringFile, false);
            string JsonString = JsonConvert.SerializeObject(DataBase.instance.engineeringHazard, Formatting.Indented);
            fs.Write(JsonString);
            fs.Close();
        }
    }

    /// <summary>
    /// Dust defaults are written only when the file is absent, like the other five tables.
    /// </summary>
    private void CreateDustFile()
    {
        if (!File.Exists(dustFile))
        {
            DataBase.instance.InitializeDustData();
            StreamWriter fs = new StreamWriter(dustFile, false);
            string JsonString = JsonConvert.SerializeObject(DataBase.instance.dustHazard, Formatting.Indented);
            fs.Write(JsonString);
            fs.Close();
        }
    }

    /// <summary>
    /// Overwrites the noise file with the current noiseHazard list; if the file is missing nothing
    /// is written, so Start's creation step must have run.
    /// </summary>
    public void SaveNoiseFile()
    {
        if (File.Exists(noiseFile))
        {
            string JsonString = JsonConvert.SerializeObject(DataBase.instance.noiseHazard, Formatting.Indented);
            // The single-argument StreamWriter truncates the existing file, so the new JSON
            // replaces the old content instead of being appended.
            StreamWriter fs = new StreamWriter(noiseFile);
            fs.Write(JsonString);
            fs.Close();

            Debug.Log("Save");
        }
    }
    /// <summary>
    /// Writes fallHazard back over its file, only when that file exists.
    /// </summary>
    public void SaveFallFile()
    {
        if (File.Exists(fallFile))
        {
            string JsonString = JsonConvert.SerializeObject(DataBase.instance.fallHazard, Formatting.Indented);
            StreamWriter fs = new StreamWriter(fallFile);
            fs.Write(JsonString);
            fs.Close();

            Debug.Log("Save");
        }
    }
    /// <summary>
    /// Writes solventHazard back over its file when it exists.
    /// </summary>
    public void SaveSolventFile()
    {
        if (File.Exists(solventFile))
        {
            string JsonString = JsonConvert.SerializeObject(DataBase.instance.solventHazard, Formatting.Indented);
            StreamWriter fs = new StreamWriter(solventFile);
            fs.Write(JsonString);
            fs.Close();

            Debug.Log("Save");
        }
    }
    /// <summary>
    /// Writes highTemperatureHazard back over its file when it exists.
    /// </summary>
    public void SaveHighTemperatureFile()
    {
        if (File.Exists(highTemperatureFile))
        {
            string JsonString = JsonConvert.SerializeObject(DataBase.instance.highTemperatureHazard, Formatting.Indented);
            StreamWriter fs = new StreamWriter(highTemperatureFile);
            fs.Write(JsonString);
            fs.Close();

            Debug.Log("Save");
        }
    }
    /// <summary>
    /// Writes engineeringHazard back over its file when it exists.
    /// </summary>
    public void SaveEngineeringFile()
    {
        if (File.Exists(engineeringFile))
        {
            string JsonString = JsonConvert.SerializeObject(DataBase.instance.engineeringHazard, Formatting.Indented);
            StreamWriter fs = new StreamWriter(engineeringFile);
            fs.Write(JsonString);
            fs.Close();

            Debug.Log("Save");
        }
    }
    /// <summary>
    /// Writes dustHazard back over its file when it exists.
    /// </summary>
    public void SaveDustFile()
    {
        if (File.Exists(dustFile))
        {
            string JsonString = JsonConvert.SerializeObject(DataBase.instance.dustHazard, Formatting.Indented);
            StreamWriter fs = new StreamWriter(dustFile);
            fs.Write(JsonString);
            fs.Close();

            Debug.Log("Save");
        }
    }

    /// <summary>
    /// Replaces noiseHazard with the list parsed from the file; a missing or empty file leaves the
    /// current list in place.
    /// </summary>
    public void LoadNoiseFile()
    {
        if (File.Exists(noiseFile))
        {
            StreamReader fs = new StreamReader(noiseFile);
            string JsonString = fs.ReadToEnd();

            // An empty file returns early, closing the reader first, so nothing is deserialized.
            if(JsonString == "")
            {
                fs.Close();
                return;
            }

            DataBase.instance.noiseHazard = JsonConvert.DeserializeObject<System.Collections.Generic.List<Hazard>>(JsonString);
            Debug.Log("Load Noise");
            fs.Close();
        }
    }

    /// <summary>
    /// Reloads fallHazard from its file under the same missing and empty rules.
    /// </summary>
    public void LoadFallFile()
    {
        if (File.Exists(fallFile))
        {
            StreamReader fs = new StreamReader(fallFile);
            string JsonString = fs.ReadToEnd();
            
            if (JsonString == "")
            {
                fs.Close();
                return;
            }

            DataBase.instance.fallHazard = JsonConvert.DeserializeObject<System.Collections.Generic.List<Hazard>>(JsonString);
            Debug.Log("Load Fall");
            fs.Close();
        }
    }

    /// <summary>
    /// Reloads solventHazard from its file; a missing or empty file keeps the current list.
    /// </summary>
    public void LoadSolventFile()
    {
        if (File.Exists(solventFile))
        {
            StreamReader fs = new StreamReader(solventFile);
            string JsonString = fs.ReadToEnd();

            if (JsonString == "")
            {
                fs.Close();
                return;
            }

            DataBase.instance.solventHazard = JsonConvert.DeserializeObject<System.Collections.Generic.List<Hazard>>(JsonString);
            Debug.Log("Load Solvent");
            fs.Close();
        }
    }

    /// <summary>
    /// Reloads highTemperatureHazard; a missing or empty file keeps the current list.
    /// </summary>
    public void LoadHighTemperatureFile()
    {
        if (File.Exists(highTemperatureFile))
        {
            StreamReader fs = new StreamReader(highTemperatureFile);
            string JsonString = fs.ReadToEnd();
            if (JsonString == "")
            {
                fs.Close();
                return;
            }

            DataBase.instance.highTemperatureHazard = JsonConvert.DeserializeObject<System.Collections.Generic.List<Hazard>>(JsonString);
            Debug.Log("Load HighTemperature");
            fs.Close();
        }
    }

    /// <summary>
    /// Reloads engineeringHazard; a missing or empty file keeps the current list.
    /// </summary>
    public void LoadEngineeringFile()
    {
        if (File.Exists(engineeringFile))
        {
            StreamReader fs = new StreamReader(engineeringFile);
            string JsonString = fs.ReadToEnd();
            if (JsonString == "")
            {
                fs.Close();
                return;
            }

            DataBase.instance.engineeringHazard = JsonConvert.DeserializeObject<System.Collections.Generic.List<Hazard>>(JsonString);
            Debug.Log("Load Engineering");
            fs.Close();
        }
    }

    /// <summary>
    /// Reloads dustHazard; a missing or empty file keeps the current list.
    /// </summary>
    public void LoadDustFile()
    {
        if (File.Exists(dustFile))
        {
            StreamReader fs = new StreamReader(dustFile);
            string JsonString = fs.ReadToEnd();
            if (JsonString == "")
            {
                fs.Close();
                return;
            }

            DataBase.instance.dustHazard = JsonConvert.DeserializeObject<System.Collections.Generic.List<Hazard>>(JsonString);
            Debug.Log("Load Dust");
            fs.Close();
        }
    }
}
