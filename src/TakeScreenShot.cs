/*
 * Development screenshot tool. The first run creates a relative ScreenShots folder and stores a
 * starting counter in PlayerPrefs, and later runs restore that counter. Each press of r captures a
 * numbered PNG and saves the incremented counter, so numbering continues across sessions.
 */
using UnityEngine;
using System.IO;

public class TakeScreenShot : Development
{
	private const string inputKey_TakeScreenShot = "r";
	private const string path = "ScreenShots/";

	private const string databaseKeyFirstSet = "KeyTestScreenShotsFirstTime";
	private const string databaseKeyCounter = "KeyTestScreenShotsCounter";

	int counter = 1;

	void Awake()
	{
		int isFirst = PlayerPrefs.GetInt(databaseKeyFirstSet, 0);
		// The folder is created only under the first-run flag, so if it is later removed it is not
		// recreated.
		if(isFirst == 0)
		{
			Directory.CreateDirectory(path);

			PlayerPrefs.SetInt(databaseKeyFirstSet, 1);
			PlayerPrefs.SetInt(databaseKeyCounter, counter);
		}
		else
		{
			counter = PlayerPrefs.GetInt(databaseKeyCounter, counter);
		}
	}

	void Update()
	{
		if(Input.GetKeyDown(inputKey_TakeScreenShot))
		{
			Application.CaptureScreenshot(path + "Screenshot_"+getCounter()+".png");
			Debug.Log("Taken ScreenShot: " + getCounter() + " (Press r for more...)");
			counter++;
			PlayerPrefs.SetInt(databaseKeyCounter, counter);
		}
	}

	private string getCounter()
	{
		// Pads single digits so that 7 becomes 07 while 12 stays 12.
		if(counter < 10)
			return "0" + counter;
		return string.Empty + counter;
	}
}
