/*
 * Bundles a map's name, its player and boss names with their GameMap.Player entries, a bonus list
 * and a jagged int grid into one MonoBehaviour whose constructor stores each argument as given.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level : MonoBehaviour
{
	public Level ( string _name,string [] _namePlayer,GameMap.Player [] _players, string[] _nameBoss,GameMap.Player [] _boss, List<int[]> _bonus, int[][] _map)
	{
		nameMap = _name;
		namePlayer = _namePlayer;
		players = _players;
		nameBoss = _nameBoss;
		boss = _boss;
		bonusMap = _bonus;
		map = _map;		
	}

	public string nameMap { set; get; }
	public string[] namePlayer { set; get; }
	public string[] nameBoss { set; get; }
	public GameMap.Player[] players { set; get; }
	public GameMap.Player[] boss { set; get; }
	public List<int[]> bonusMap { set; get; }
	public int[][] map { set; get;}

}
