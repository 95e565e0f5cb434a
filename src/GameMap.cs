/*
 * Turns text map assets under the Resources Map folder into Level objects. loadAllMap rebuilds the
 * static listLevel by reading every asset, whose file name must be an integer, and passing that
 * number to loadMapFromResources. That method splits the text into non-blank lines and routes each
 * one by its prefix. Players: and Boss: lines become named grid positions held in the nested
 * Player type, Bonus: lines become integer groups, and every other line becomes one integer row of
 * the board.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameMap : MonoBehaviour
{
	/// <summary>
	/// Holds a name plus a grid row and column; used for both player and boss entries.
	/// </summary>
	public class Player
	{
		public string name { get; set; }
		public int currentRow { get; set; }
		public int currentCol { get; set; }

		public Player(string _name, int _curRow, int _curCol)
		{
			this.name = _name;
			this.currentRow = _curRow;
			this.currentCol = _curCol;
		}
		/// <summary>
		/// This unnamed form sets name to an empty string rather than leaving it null.
		/// </summary>
		public Player(int _curRow,int _curcolt)
        {
			this.currentRow = _curRow;
			this.currentCol = _curcolt;
			this.name = string.Empty;
		}
	}
	public static List<Level> listLevel = new List<Level>();
	static System.Converter<string, int> tk;
	static System.Converter<string, int> tl;
	public static TextAsset[] getAllTextMap()
	{
		return Resources.LoadAll<TextAsset>("Map/");
	}
	public static void loadAllMap()
	{
		TextAsset[] mapFiles = getAllTextMap();
		// Assigning a new list discards levels from any earlier call, so repeated loads do not
		// accumulate.
		listLevel = new List<Level>();
		foreach (TextAsset map in mapFiles)
		{
			// A file name that is not an integer throws FormatException here, which stops the
			// whole load.
			listLevel.Add(loadMapFromResources(int.Parse(map.name)));
		}
	}
	public static Level loadMapFromResources(int numMap)
	{
		// If no asset has this number, the cast yields null and reading map.text throws.
		TextAsset map = (Resources.Load("Map/" + numMap.ToString()) as TextAsset);
		// Blank lines are dropped, with either line ending (\r\n or \n).
		string[] listLine = map.text.Split(new string[] { "\r\n", "\n" }, System.StringSplitOptions.RemoveEmptyEntries);
		List<string> listPlayer = new List<string>();
		List<string> listBoss = new List<string>();

		List<int[]> boardInfo = new List<int[]>();
		List<int[]> bonusInfo = new List<int[]>();

		List<Player> players = new List<Player>();
		List<Player> bosses = new List<Player>();

		foreach (string line in listLine)
		{
			//player
			if (line.StartsWith("Players:"))
			{
				
				string tmp = line.Replace("Players:", string.Empty).Trim();
				// Entries are dash-separated name|row|col triples. A literal null keeps a
				// placeholder in listPlayer only, so listPlayer index positions stay aligned while
				// players holds real entries only.
				string[] playerInfo = tmp.Split(new string[] { "-" }, System.StringSplitOptions.RemoveEmptyEntries);
				foreach (string pl in playerInfo)
				{
					if (!pl.Equals("null"))
					{
						string[] playerSplit = pl.Split(new string[] { "|" }, System.StringSplitOptions.RemoveEmptyEntries);
						listPlayer.Add(playerSplit[0]);

						players.Add(new Player(playerSplit[0], int.Parse(playerSplit[1]), int.Parse(playerSplit[2])));
					}
					else
					{
						listPlayer.Add("null");
					}
					
				}
			}
			//boss
			else if (line.StartsWith("Boss:"))
			{
				// Uses the same dash and pipe format as the Players line, filling listBoss and
				// bosses.
				string tmp = line.Replace("Boss:", string.Empty).Trim();
				string[] bossInfo = tmp.Split(new string[] { "-" }, System.StringSplitOptions.RemoveEmptyEntries);
				foreach (string pl in bossInfo)
				{
					if (!pl.Equals("null"))
					{
						string[] bossSplit = pl.Split(new string[] { "|" }, System.StringSplitOptions.RemoveEmptyEntries);
						listBoss.Add(bossSplit[0]);

						bosses.Add(new Player(bossSplit[0], int.Parse(bossSplit[1]), int.Parse(bossSplit[2])));
					}
					else
					{
						listBoss.Add("null");
					}
					
				}
			}
			//bonus
			else if (line.StartsWith("Bonus:"))
			{
				string tmp = line.Replace("Bonus:", string.Empty).Trim();
				// Items are separated by spaces, and each item is a group of integers separated by
				// semicolons; "Bonus: 2;3;1 4;5" adds {2,3,1} and {4,5}.
				string[] listBonusInfo = tmp.Split(new string[] { " "}, System.StringSplitOptions.RemoveEmptyEntries);
				foreach (string item in listBonusInfo)
				{
					bonusInfo.Add(System.Array.ConvertAll(item.Split(new string[] { ";" }, System.StringSplitOptions.RemoveEmptyEntries), int.Parse));
				}
			}
			//boardInfo
			else
			{
				// A line with no known prefix is a board row, so "1 0 0 2" becomes {1,0,0,2}; rows
				// keep file order, and a non-numeric token throws.
				string[] info = line.Split(new string[] { " "}, System.StringSplitOptions.RemoveEmptyEntries);
				boardInfo.Add(System.Array.ConvertAll(info, int.Parse));
			}
		}
		return new Level(map.text, listPlayer.ToArray(), players.ToArray(), listBoss.ToArray(),bosses.ToArray(), bonusInfo, boardInfo.ToArray());
	}
}
