/*
 * Plain name and quantity pair whose public properties JsonMapper can read and write.
 */
using LitJson;
using UnityEngine;

public class Information
{
	public Information()
	{ }


	public string name { set; get; }
	public int quantity { set; get; }

}
