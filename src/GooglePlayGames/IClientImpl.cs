/*
 * Internal platform hooks: create a token client, optionally reset; build a native
 * PlatformConfiguration from client settings; and, on a raw IntPtr API client, set popup gravity
 * or fetch player stats through a callback.
 */
using System;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    internal interface IClientImpl
    {
        TokenClient CreateTokenClient(bool reset);

        GooglePlayGames.Native.PInvoke.PlatformConfiguration
            CreatePlatformConfiguration(PlayGamesClientConfiguration clientConfig);

        void SetGravityForPopups(IntPtr apiClient, GooglePlayGames.BasicApi.Gravity gravity);

        void GetPlayerStats(IntPtr apiClientPtr,
            Action<GooglePlayGames.BasicApi.CommonStatusCodes, PlayerStats> callback);
    }
}
