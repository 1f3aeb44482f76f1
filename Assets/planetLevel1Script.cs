/*
 * Draws fifteen level buttons in five rows of three, with look and click behavior taken from
 * PlayerPrefs keys buttonCount1 to buttonCount15, each read as 0, 1 or 2. Start sets buttonCount1
 * to 1 and then runs each buttonNState method once to copy a buttonStyle entry into its buttonN
 * field. OnGUI sends a click to the matching buttonNUpdate: buttons 1 and 2 write their number to
 * level1Count and load World1Levels, and the rest only log the stored state.
 */
using UnityEngine;


public class planetLevel1Script : MonoBehaviour
{
	/// <summary>
	/// Indexed by the stored button value, matching the logged messages: 0 for Locked, 1 for
	/// UnLocked and 2 for Played. It needs at least three entries, because a state method that
	/// reads index 2 on a shorter array throws IndexOutOfRangeException.
	/// </summary>
	public GUIStyle[] buttonStyle;
	/// <summary>
	/// Styles passed to GUI.Button in OnGUI. The state methods overwrite them from buttonStyle at
	/// Start, so an inspector value stays only when the stored key holds something other than 0, 1
	/// or 2.
	/// </summary>
	public GUIStyle button1;
	public GUIStyle button2;
	public GUIStyle button3;
	public GUIStyle button4;
	public GUIStyle button5;
	public GUIStyle button6;
	public GUIStyle button7;
	public GUIStyle button8;
	public GUIStyle button9;
	public GUIStyle button10;
	public GUIStyle button11;
	public GUIStyle button12;
	public GUIStyle button13;
	public GUIStyle button14;
	public GUIStyle button15;
	
	private int buttonCount1;
	private int buttonCount2;
	private int buttonCount3;
	
	/// <summary>
	/// buttonCount1 is written before button1State reads it, so button 1 gets buttonStyle[1] and
	/// opens World1Levels whatever was saved before. Styles are picked only here, because OnGUI
	/// reads the fields and never recomputes them, so a key changed later in this scene shows after
	/// a reload.
	/// </summary>
	void Start ()
	{
		PlayerPrefs.SetInt("buttonCount1", 1);
		button1State();
		button2State();
		button3State();
		button4State();
		button5State();
		button6State();
		button7State();
		button8State();
		button9State();
		button10State();
		button11State();
		button12State();
		button13State();
		button14State();
		button15State();
	}
	
	/// <summary>
	/// Unity calls this once per GUI event, several times a frame, and GUI.Button returns true only
	/// on the event where the click completes. Each row is an if/else-if chain, so once one button
	/// reports a click, the later buttons of that row are skipped for that event.
	/// </summary>
	void OnGUI()
    {
	
        // Columns sit at x 42, 183 and 324 and rows at y 116, 248, 384, 518 and 657, each button
        // 115 by 116 pixels from the top-left of the screen.
        if (GUI.Button(new Rect(42, 116, 115, 116), "1", button1))
        {
			button1Update();
			
        } else if (GUI.Button(new Rect(183, 116, 115, 116), "2", button2))
        {
			button2Update();
			} else if (GUI.Button(new Rect(324, 116, 115, 116), "3", button3))
        {
			button3Update();
			
        }
		
		// A plain if starts the next row, so a click above does not stop this row from drawing.
		if (GUI.Button(new Rect(42, 248, 115, 116), "4", button4))
        {
			button4Update();
			
        } else if (GUI.Button(new Rect(183, 248, 115, 116), "5", button5))
        {
			button5Update();
			} else if (GUI.Button(new Rect(324, 248, 115, 116), "6", button6))
        {
			button6Update();
			
        }
		
		if (GUI.Button(new Rect(42, 384, 115, 116), "7", button7))
        {
			button7Update();
			
        } else if (GUI.Button(new Rect(183, 384, 115, 116), "8", button8))
        {
			button8Update();
			} else if (GUI.Button(new Rect(324, 384, 115, 116), "9", button9))
        {
			button9Update();
			
        } 
		
		if (GUI.Button(new Rect(42, 518, 115, 116), "10", button10))
        {
			button10Update();
			
        } else if (GUI.Button(new Rect(183, 518, 115, 116), "11", button11))
        {
			button11Update();
			} else if (GUI.Button(new Rect(324, 518, 115, 116), "12", button12))
        {
			button12Update();
			
        }
		
		if (GUI.Button(new Rect(42, 657, 115, 116), "13", button13))
        {
			button13Update();
			
        } else if (GUI.Button(new Rect(183, 657, 115, 116), "14", button14))
        {
			button14Update();
			} else if (GUI.Button(new Rect(324, 657, 115, 116), "15", button15))
        {
			button15Update();
			
        }
		
    }
	
	/// <summary>
	/// Three separate ifs, each rereading the key: 0 picks buttonStyle[0], 1 picks [1], 2 picks
	/// [2]. GetInt returns 0 for a missing key, so an unsaved button gets the first style, and any
	/// other number leaves button1 as it was.
	/// </summary>
	void button1State()
	{
		 if (PlayerPrefs.GetInt("buttonCount1") == 0)
		 {
		 button1 = buttonStyle[0];
		} 
		
		if (PlayerPrefs.GetInt("buttonCount1") == 1)
		 {
		 button1 = buttonStyle[1];
		 } 
		
		 if (PlayerPrefs.GetInt("buttonCount1") == 2)
		 {
		  button1 = buttonStyle[2];
		  } 
	}
	
	/// <summary>
	/// Values 1 and 2 act alike, writing 1 to level1Count and then loading World1Levels; 0 only
	/// logs Locked and stays in this scene.
	/// </summary>
	void button1Update()
	{
		if (PlayerPrefs.GetInt("buttonCount1") == 0)
		 {
		 Debug.Log ("Locked");
		} 
		
		if (PlayerPrefs.GetInt("buttonCount1") == 1)
		 {
			 PlayerPrefs.SetInt("level1Count", 1);
			Application.LoadLevel("World1Levels");
		 } 
		
		 if (PlayerPrefs.GetInt("buttonCount1") == 2)
		 {
			 PlayerPrefs.SetInt("level1Count", 1);
			Application.LoadLevel("World1Levels");
		  } 
	}
	
	/// <summary>
	/// Same mapping for buttonCount2, which the Home button of the level end screen sets to 1; once
	/// that is saved, this button shows buttonStyle[1] and opens its level.
	/// </summary>
	void button2State()
{
	 if (PlayerPrefs.GetInt("buttonCount2") == 0)
	 {
	 button2 = buttonStyle[0];
	} 
	
	if (PlayerPrefs.GetInt("buttonCount2") == 1)
	 {
	 button2 = buttonStyle[1];
	 } 
	
	 if (PlayerPrefs.GetInt("buttonCount2") == 2)
	 {
	  button2 = buttonStyle[2];
	  } 
}

	/// <summary>
	/// Like button1Update, but stores 2 in level1Count, so the saved value tells the two buttons
	/// apart.
	/// </summary>
	void button2Update()
	{
		if (PlayerPrefs.GetInt("buttonCount2") == 0)
		 {
		 Debug.Log ("Locked");
		} 
		
		if (PlayerPrefs.GetInt("buttonCount2") == 1)
		 {
			PlayerPrefs.SetInt("level1Count", 2);
			Application.LoadLevel("World1Levels");
		 } 
		
		 if (PlayerPrefs.GetInt("buttonCount2") == 2)
		 {
			 PlayerPrefs.SetInt("level1Count", 2);
			Application.LoadLevel("World1Levels");
		  } 
	}
	
	/// <summary>
	/// With no saved buttonCount3, GetInt returns 0 and this button takes buttonStyle[0], the style
	/// paired with the Locked message.
	/// </summary>
	void button3State()
{
	 if (PlayerPrefs.GetInt("buttonCount3") == 0)
	 {
	 button3 = buttonStyle[0];
	} 
	
	if (PlayerPrefs.GetInt("buttonCount3") == 1)
	 {
	 button3 = buttonStyle[1];
	 } 
	
	 if (PlayerPrefs.GetInt("buttonCount3") == 2)
	 {
	  button3 = buttonStyle[2];
	  } 
}

	/// <summary>
	/// From here on, each update method only logs Locked, UnLocked or Played for 0, 1 or 2 and
	/// loads no scene; any other value logs nothing.
	/// </summary>
	void button3Update()
	{
		if (PlayerPrefs.GetInt("buttonCount3") == 0)
		 {
		 Debug.Log ("Locked");
		} 
		
		if (PlayerPrefs.GetInt("buttonCount3") == 1)
		 {
		 Debug.Log ("UnLocked");
		 } 
		
		 if (PlayerPrefs.GetInt("buttonCount3") == 2)
		 {
		  Debug.Log ("Played");
		  } 
	}
	
	/// <summary>
	/// The key suffix must match the button number, or that cell shows another button's state.
	/// </summary>
	void button4State()
{
	 if (PlayerPrefs.GetInt("buttonCount4") == 0)
	 {
	 button4 = buttonStyle[0];
	} 
	
	if (PlayerPrefs.GetInt("buttonCount4") == 1)
	 {
	 button4 = buttonStyle[1];
	 } 
	
	 if (PlayerPrefs.GetInt("buttonCount4") == 2)
	 {
	  button4 = buttonStyle[2];
	  } 
}

	void button4Update()
	{
		if (PlayerPrefs.GetInt("buttonCount4") == 0)
		 {
		 Debug.Log ("Locked");
		} 
		
		if (PlayerPrefs.GetInt("buttonCount4") == 1)
		 {
		 Debug.Log ("UnLocked");
		 } 
		
		 if (PlayerPrefs.GetInt("buttonCount4") == 2)
		 {
		  Debug.Log ("Played");
		  } 
	}
	
	/// <summary>
	/// Example: a saved buttonCount5 of 2 passes only the third test and selects buttonStyle[2]; a
	/// saved 3 passes none and leaves button5 with its inspector style.
	/// </summary>
	void button5State()
{
	 if (PlayerPrefs.GetInt("buttonCount5") == 0)
	 {
	 button5 = buttonStyle[0];
	} 
	
	if (PlayerPrefs.GetInt("buttonCount5") == 1)
	 {
	 button5 = buttonStyle[1];
	 } 
	
	 if (PlayerPrefs.GetInt("buttonCount5") == 2)
	 {
	  button5 = buttonStyle[2];
	  } 
}

	/// <summary>
	/// No branch changes buttonCount5, so at most one of the three messages is logged per click.
	/// </summary>
	void button5Update()
	{
		if (PlayerPrefs.GetInt("buttonCount5") == 0)
		 {
		 Debug.Log ("Locked");
		} 
		
		if (PlayerPrefs.GetInt("buttonCount5") == 1)
		 {
		 Debug.Log ("UnLocked");
		 } 
		
		 if (PlayerPrefs.GetInt("buttonCount5") == 2)
		 {
		  Debug.Log ("Played");
		  } 
	}
	
	void button6State()
{
	 if (PlayerPrefs.GetInt("buttonCount6") == 0)
	 {
	 button6 = buttonStyle[0];
	} 
	
	if (PlayerPrefs.GetInt("buttonCount6") == 1)
	 {
	 button6 = buttonStyle[1];
	 } 
	
	 if (PlayerPrefs.GetInt("buttonCount6") == 2)
	 {
	  button6 = buttonStyle[2];
	  } 
}

	void button6Update()
	{
		if (PlayerPrefs.GetInt("buttonCount6") == 0)
		 {
		 Debug.Log ("Locked");
		} 
		
		if (PlayerPrefs.GetInt("buttonCount6") == 1)
		 {
		 Debug.Log ("UnLocked");
		 } 
		
		 if (PlayerPrefs.GetInt("buttonCount6") == 2)
		 {
		  Debug.Log ("Played");
		  } 
	}
	
	/// <summary>
	/// Left button of the third row, styled from buttonCount7.
	/// </summary>
	void button7State()
{
	 if (PlayerPrefs.GetInt("buttonCount7") == 0)
	 {
	 button7 = buttonStyle[0];
	} 
	
	if (PlayerPrefs.GetInt("buttonCount7") == 1)
	 {
	 button7 = buttonStyle[1];
	 } 
	
	 if (PlayerPrefs.GetInt("buttonCount7") == 2)
	 {
	  button7 = buttonStyle[2];
	  } 
}

	void button7Update()
	{
		if (PlayerPrefs.GetInt("buttonCount7") == 0)
		 {
		 Debug.Log ("Locked");
		} 
		
		if (PlayerPrefs.GetInt("buttonCount7") == 1)
		 {
		 Debug.Log ("UnLocked");
		 } 
		
		 if (PlayerPrefs.GetInt("buttonCount7") == 2)
		 {
		  Debug.Log ("Played");
		  } 
	}
	
	void button8State()
{
	 if (PlayerPrefs.GetInt("buttonCount8") == 0)
	 {
	 button8 = buttonStyle[0];
	} 
	
	if (PlayerPrefs.GetInt("buttonCount8") == 1)
	 {
	 button8 = buttonStyle[1];
	 } 
	
	 if (PlayerPrefs.GetInt("buttonCount8") == 2)
	 {
	  button8 = buttonStyle[2];
	  } 
}

	/// <summary>
	/// Clicking button 8 with buttonCount8 at 1 logs UnLocked and keeps this scene loaded.
	/// </summary>
	void button8Update()
	{
		if (PlayerPrefs.GetInt("buttonCount8") == 0)
		 {
		 Debug.Log ("Locked");
		} 
		
		if (PlayerPrefs.GetInt("buttonCount8") == 1)
		 {
		 Debug.Log ("UnLocked");
		 } 
		
		 if (PlayerPrefs.GetInt("buttonCount8") == 2)
		 {
		  Debug.Log ("Played");
		  } 
	}
	
	void button9State()
{
	 if (PlayerPrefs.GetInt("buttonCount9") == 0)
	 {
	 button9 = buttonStyle[0];
	} 
	
	if (PlayerPrefs.GetInt("buttonCount9") == 1)
	 {
	 button9 = buttonStyle[1];
	 } 
	
	 if (PlayerPrefs.GetInt("buttonCount9") == 2)
	 {
	  button9 = buttonStyle[2];
	  } 
}

	void button9Update()
	{
		if (PlayerPrefs.GetInt("buttonCount9") == 0)
		 {
		 Debug.Log ("Locked");
		} 
		
		if (PlayerPrefs.GetInt("buttonCount9") == 1)
		 {
		 Debug.Log ("UnLocked");
		 } 
		
		 if (PlayerPrefs.GetInt("buttonCount9") == 2)
		 {
		  Debug.Log ("Played");
		  } 
	}
	
	/// <summary>
	/// Left button of the fourth row, styled from buttonCount10.
	/// </summary>
	void button10State()
{
	 if (PlayerPrefs.GetInt("buttonCount10") == 0)
	 {
	 button10 = buttonStyle[0];
	} 
	
	if (PlayerPrefs.GetInt("buttonCount10") == 1)
	 {
	 button10 = buttonStyle[1];
	 } 
	
	 if (PlayerPrefs.GetInt("buttonCount10") == 2)
	 {
	  button10 = buttonStyle[2];
	  } 
}

	void button10Update()
	{
		if (PlayerPrefs.GetInt("buttonCount10") == 0)
		 {
		 Debug.Log ("Locked");
		} 
		
		if (PlayerPrefs.GetInt("buttonCount10") == 1)
		 {
		 Debug.Log ("UnLocked");
		 } 
		
		 if (PlayerPrefs.GetInt("buttonCount10") == 2)
		 {
		  Debug.Log ("Played");
		  } 
	}
	
	void button11State()
{
	 if (PlayerPrefs.GetInt("buttonCount11") == 0)
	 {
	 button11 = buttonStyle[0];
	} 
	
	if (PlayerPrefs.GetInt("buttonCount11") == 1)
	 {
	 button11 = buttonStyle[1];
	 } 
	
	 if (PlayerPrefs.GetInt("buttonCount11") == 2)
	 {
	  button11 = buttonStyle[2];
	  } 
}

	void button11Update()
	{
		if (PlayerPrefs.GetInt("buttonCount11") == 0)
		 {
		 Debug.Log ("Locked");
		} 
		
		if (PlayerPrefs.GetInt("buttonCount11") == 1)
		 {
		 Debug.Log ("UnLocked");
		 } 
		
		 if (PlayerPrefs.GetInt("buttonCount11") == 2)
		 {
		  Debug.Log ("Played");
		  } 
	}
	
	void button12State()
{
	 if (PlayerPrefs.GetInt("buttonCount12") == 0)
	 {
	 button12 = buttonStyle[0];
	} 
	
	if (PlayerPrefs.GetInt("buttonCount12") == 1)
	 {
	 button12 = buttonStyle[1];
	 } 
	
	 if (PlayerPrefs.GetInt("buttonCount12") == 2)
	 {
	  button12 = buttonStyle[2];
	  } 
}

	void button12Update()
	{
		if (PlayerPrefs.GetInt("buttonCount12") == 0)
		 {
		 Debug.Log ("Locked");
		} 
		
		if (PlayerPrefs.GetInt("buttonCount12") == 1)
		 {
		 Debug.Log ("UnLocked");
		 } 
		
		 if (PlayerPrefs.GetInt("buttonCount12") == 2)
		 {
		  Debug.Log ("Played");
		  } 
	}
	
	/// <summary>
	/// First button of the bottom row, styled from buttonCount13.
	/// </summary>
	void button13State()
{
	 if (PlayerPrefs.GetInt("buttonCount13") == 0)
	 {
	 button13 = buttonStyle[0];
	} 
	
	if (PlayerPrefs.GetInt("buttonCount13") == 1)
	 {
	 button13 = buttonStyle[1];
	 } 
	
	 if (PlayerPrefs.GetInt("buttonCount13") == 2)
	 {
	  button13 = buttonStyle[2];
	  } 
}

	void button13Update()
	{
		if (PlayerPrefs.GetInt("buttonCount13") == 0)
		 {
		 Debug.Log ("Locked");
		} 
		
		if (PlayerPrefs.GetInt("buttonCount13") == 1)
		 {
		 Debug.Log ("UnLocked");
		 } 
		
		 if (PlayerPrefs.GetInt("buttonCount13") == 2)
		 {
		  Debug.Log ("Played");
		  } 
	}
	
	void button14State()
{
	 if (PlayerPrefs.GetInt("buttonCount14") == 0)
	 {
	 button14 = buttonStyle[0];
	} 
	
	if (PlayerPrefs.GetInt("buttonCount14") == 1)
	 {
	 button14 = buttonStyle[1];
	 } 
	
	 if (PlayerPrefs.GetInt("buttonCount14") == 2)
	 {
	  button14 = buttonStyle[2];
	  } 
}

	void button14Update()
	{
		if (PlayerPrefs.GetInt("buttonCount14") == 0)
		 {
		 Debug.Log ("Locked");
		} 
		
		if (PlayerPrefs.GetInt("buttonCount14") == 1)
		 {
		 Debug.Log ("UnLocked");
		 } 
		
		 if (PlayerPrefs.GetInt("buttonCount14") == 2)
		 {
		  Debug.Log ("Played");
		  } 
	}
	
	/// <summary>
	/// Last of the calls from Start; after it returns, every button whose key holds 0, 1 or 2 uses
	/// a buttonStyle entry.
	/// </summary>
	void button15State()
{
	 if (PlayerPrefs.GetInt("buttonCount15") == 0)
	 {
	 button15 = buttonStyle[0];
	} 
	
	if (PlayerPrefs.GetInt("buttonCount15") == 1)
	 {
	 button15 = buttonStyle[1];
	 } 
	
	 if (PlayerPrefs.GetInt("buttonCount15") == 2)
	 {
	  button15 = buttonStyle[2];
	  } 
}

	/// <summary>
	/// Last handler in the grid; like the other logging handlers, it reads PlayerPrefs, writes
	/// nothing and loads no scene.
	/// </summary>
	void button15Update()
	{
		if (PlayerPrefs.GetInt("buttonCount15") == 0)
		 {
		 Debug.Log ("Locked");
		} 
		
		if (PlayerPrefs.GetInt("buttonCount15") == 1)
		 {
		 Debug.Log ("UnLocked");
		 } 
		 
		 if (PlayerPrefs.GetInt("buttonCount15") == 2)
		 {
		  Debug.Log ("Played");
		  } 
	}
}
