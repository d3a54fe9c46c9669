// Plain stand-in for the GMGSDK ad and billing SDK (not the SDK): it shows no ad and takes no
// payment. Ads report the video played unless a test says otherwise; a charge answers unpaid, and
// only a test's own call makes it pay.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum PushType
{
	Video
}

public enum AdPlayResultCode
{
	Played,
	Failed
}

/// <summary>
/// The game's side of the SDK, handed in through Init.
/// </summary>
public interface GMGSDKCallback
{
	/// <summary>
	/// The SDK has no exit dialog of its own; the game shows its prompt here.
	/// </summary>
	void OnExitGame();
}

public class GameShowData
{
	public string url;

	public void clickEvt(int position)
	{
		Application.OpenURL(url);
	}
}

public static class GMGSDK
{
	public static class CallPosition
	{
		public const int CPOS_Menu = 0;
		public const int CPOS_StartStage = 2;
		public const int CPOS_PauseButton = 3;
		public const int CPOS_DeathStage = 4;
		public const int CPOS_RestartButton = 5;
		public const int CPOS_Revival = 6;
	}

	public static class Products
	{
		public const int PRDT_VIP_Key = 10;
	}

	internal static GMGSDKCallback callback;
	internal static bool isVIP;
	internal static bool videoPlays = true;
	internal static bool chargePays = false;
	internal static readonly List<GameShowData> promotions = new List<GameShowData> { new GameShowData { url = "https://example.com/more-games" } };

	public static void Init(GMGSDKCallback gameCallback)
	{
		callback = gameCallback;
	}

	public static void GetGamePromotionData(bool refresh, int position, Action<List<GameShowData>> onData)
	{
		onData(promotions);
	}

	public static void ShowAdAndVideo(int position, Action<bool, PushType, AdPlayResultCode, int> onPlayed)
	{
		Console.WriteLine("GMGSDK ad at position " + position + (videoPlays ? ": played" : ": failed"));
		onPlayed(videoPlays, PushType.Video, videoPlays ? AdPlayResultCode.Played : AdPlayResultCode.Failed, 0);
	}

	public static void DoCharge(int product, bool showTip, int price, int extra, Action<bool> onResult)
	{
		Console.WriteLine("GMGSDK charge for product " + product + (chargePays ? ": paid" : ": unpaid"));
		onResult(chargePays);
	}

	public static void SetIsVIP(bool vip)
	{
		isVIP = vip;
	}

	public static void ExitGame()
	{
		callback.OnExitGame();
	}
}
