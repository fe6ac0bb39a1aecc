using System.Collections;
using System.IO;
using UnityEngine;

/// <summary>
/// The game's log front (it shadows UnityEngine.Debug). The exceptions the game hits are kept as
/// files in persistentDataPath, and the next start reports them.
/// </summary>
public static class Debug
{
    private const string ExceptionFilePattern = "*.exception";

    private class ExceptionKeeper : ILogOutputListener
    {
        public void OnLog(string condition, string stackTrace, LogType type)
        {
            if (type != LogType.Exception)
                return;
            try
            {
                File.WriteAllText(Path.Combine(Application.persistentDataPath, System.DateTime.UtcNow.Ticks + ".exception"),
                    condition + "\n" + stackTrace);
            }
            catch (System.Exception _e)
            {
                UnityEngine.Debug.LogWarning("Keep exception failed: " + _e.Message);
            }
        }
    }

    public static void Log(object _message) { UnityEngine.Debug.Log(_message); }
    public static void LogWarning(object _message) { UnityEngine.Debug.LogWarning(_message); }
    public static void LogError(object _message) { UnityEngine.Debug.LogError(_message); }

    public static void RegisterExceptionHandler()
    {
        Application.RegisterLogCallback(new ExceptionKeeper().OnLog);
    }

    /// <summary>
    /// Reports the exceptions kept by earlier runs, one file a frame, and deletes each file.
    /// </summary>
    public static void CheckExceptionFiles(StartScript _start)
    {
        _start.StartCoroutine(ReportExceptionFiles());
    }

    private static IEnumerator ReportExceptionFiles()
    {
        foreach (string fileName in Directory.GetFiles(Application.persistentDataPath, ExceptionFilePattern))
        {
            UnityEngine.Debug.LogError("Exception of an earlier run:\n" + File.ReadAllText(fileName));
            File.Delete(fileName);
            yield return null;
        }
    }
}
