/*
 * Draws a label with a one-pixel outline. It stamps the text in the outline color at four offsets
 * around the position, then draws it again in place in the text color.
 */
using UnityEngine;
using System;
 [System.Serializable]
public class EGUI : MonoBehaviour {
	public  static  void  DrawOutline ( Rect position ,   String text ,   GUIStyle style ,   Color outColor  ){
		var backupStyle = style;
		var c = style.normal.textColor;
		style.normal.textColor = outColor;
		// The offsets go left 1, right 1, back, up 1, down 1, then back, ending at the original
		// position.
		position.x--;
		GUI.Label(position, text, style);
		position.x+=2;
		GUI.Label(position, text, style);
		position.x--;
		position.y--;
		GUI.Label(position, text, style);
		position.y+=2;
		GUI.Label(position, text, style);
		position.y--;
		
		// Puts back the color saved at the start, so the style's text color is unchanged
		// afterward.
		style.normal.textColor = c;
		GUI.Label(position, text, style);
		
		style = backupStyle;
	}
	public  static  void  DrawOutline ( Rect position ,   String text ,   GUIStyle style ,   Color outColor ,   Color inColor  ){
		var backupStyle = style;
		style.normal.textColor = outColor;
		position.x--;
		GUI.Label(position, text, style);
		position.x+=2;
		GUI.Label(position, text, style);
		position.x--;
		position.y--;
		GUI.Label(position, text, style);
		position.y+=2;
		GUI.Label(position, text, style);
		position.y--;
		
		// This overload does not restore the earlier color, so the style keeps inColor.
		style.normal.textColor = inColor;
		GUI.Label(position, text, style);
		
		style = backupStyle;
	}
}
