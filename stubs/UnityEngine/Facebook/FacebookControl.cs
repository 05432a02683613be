// Stand-in for the Facebook sign-in (FacebookControl), which cannot be had here; used so the project's scripts can run outside the engine.
using System;

/// <summary>
/// The Facebook sign-in: only whether the user is logged in, and logging out.
/// </summary>
public class FacebookControl
{
	private static FacebookControl current;

	public static FacebookControl instance
	{
		get { return current ?? (current = new FacebookControl()); }
	}

	public bool isLoggedIn;

	public void FBLogout()
	{
		isLoggedIn = false;
		Console.Error.WriteLine("FacebookControl: logged out");
	}
}
