/*
 * Holds a shared mine-make selection index and scene references; its click handler is empty.
 */
using UnityEngine;

public class UINextMineMakeBTN : MonoBehaviour
{
	public static int m_iSelectMineMakeIndex;

	public GameObject g_Window;

	public MineManager _mineManager;

	public Game _game;

	private void OnClick()
	{
	}
}
