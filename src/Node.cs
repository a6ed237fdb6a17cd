/*
 * The most recently woken Node becomes CurrentNode; its name is its object's.
 */
using UnityEngine;

public class Node : MonoBehaviour
{
	public static Node CurrentNode { get; protected set; }

	public string NodeName
	{
		get { return name; }
	}

	protected void Awake()
	{
		CurrentNode = this;
	}
}
