// Stand-in for the maker's utility (not the original): the feedback button opens a mail link.
using UnityEngine;

public static class AGameUtils
{
	public static void SendFeedbackMail()
	{
		Application.OpenURL("mailto:?subject=Feedback");
	}
}
