using System;
using UnityEngine.Networking;

/// <summary>
/// Calls the game-data web service, which holds each game's ad network IDs and flags.
/// </summary>
public class ServiceCalling
{
    /// <summary>
    /// Address of the game-data service; a game's data is under the address plus its package name.
    /// </summary>
    public static string ServiceUrl = "http://localhost:8080/";

    /// <summary>
    /// Returns the service's JSON for the package. Throws when the service fails or does not hold
    /// the package.
    /// </summary>
    public static string GetGameDataByPackageName(string packageName)
    {
        using (UnityWebRequest request = UnityWebRequest.Get(ServiceUrl + packageName))
        {
            request.SendWebRequest();
            while (!request.isDone)
            {
            }
            if (!String.IsNullOrEmpty(request.error))
            {
                throw new Exception(request.error);
            }
            return request.downloadHandler.text;
        }
    }
}
