// Stand-in for the Facebook plugin's FacebookUnityPlugin, a sign-in and sharing service that can't
// be reached here: it keeps whether someone is logged in and prints each call and what it posts.
using System;
using System.Buffers.Binary;

public static class FacebookUnityPlugin
{
	static bool loggedIn;

	public static void EnableLog() => Console.WriteLine("facebook: log enabled");

	public static void Init(string appId, string[] permissions) => Console.WriteLine("facebook: init " + appId + " asking " + string.Join(", ", permissions));

	public static void Login()
	{
		loggedIn = true;
		Console.WriteLine("facebook: logged in");
	}

	public static void Logout()
	{
		loggedIn = false;
		Console.WriteLine("facebook: logged out");
	}

	/// <summary>
	/// The size of a PNG stands in its header, big-endian, from byte 16.
	/// </summary>
	public static void PostPhoto(byte[] photo)
	{
		if (!loggedIn)
			Console.WriteLine("facebook: refuses the photo, nobody is logged in");
		else if (photo.Length < 24 || BinaryPrimitives.ReadUInt64BigEndian(photo) != 0x89504E470D0A1A0A)
			Console.WriteLine("facebook: refuses the photo, it is not a PNG");
		else
			Console.WriteLine("facebook: posts a PNG photo of " + BinaryPrimitives.ReadInt32BigEndian(photo.AsSpan(16)) + "x" + BinaryPrimitives.ReadInt32BigEndian(photo.AsSpan(20)) + ", " + photo.Length + " bytes");
	}
}
