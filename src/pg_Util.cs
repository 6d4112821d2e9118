/*
 * Parses an "r,g,b,a" string after stripping every character except digits, dots and commas. Fewer
 * than four parts yields opaque magenta.
 */
using UnityEngine;
using System.Linq;

public class pg_Util
{
	public static Color ColorWithString(string value) 
	{
		string valid = "01234567890.,";
		// For example, "RGBA(1, 0.5, 0, 1)" becomes "1,0.5,0,1", giving Color(1, 0.5, 0, 1). Parts
		// after the fourth are ignored.
		value = new string(value.Where(c => valid.Contains(c)).ToArray());
		var parts = value.Split(',');
		if(parts.Length < 4)
			return new Color(1f, 0f, 1f, 1f);
		
		return new Color(
			float.Parse(parts[0]),
			float.Parse(parts[1]),
			float.Parse(parts[2]),
			float.Parse(parts[3])
		);
	}
}
