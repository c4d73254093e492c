/*
 * Holds one floor's display references and switches which of its step objects is visible, always
 * hiding every step before showing the chosen one.
 */
using UnityEngine;

public class FloorLocalManager : MonoBehaviour
{

    public int FloorValue;

    public UILabel lbl_OreCount;
    public UILabel lbl_FloorValue;

    public UISprite sprite_OreMain;

    public ObjectPool pool_OreFill;

    public FloorMineBTN _floorMineBTN;

    public GameObject[] g_FloorStep = new GameObject[5];

    void OnEnable()
    {
    }

    void HideAllFloorStep()
    {
        for (int i = 0; i < g_FloorStep.Length; i++)
        {
            g_FloorStep[i].SetActive(false);
        }
    }

    public void ShowFloorStep(int _step)
    {

        HideAllFloorStep();
        // _step must be a valid index into g_FloorStep, and every entry must be assigned; hiding
        // all steps first leaves exactly this one active.
        g_FloorStep[_step].SetActive(true);

    }
}
