/*
 * Shows a timed loading overlay. ShowLoading restarts two coroutines. One picks a random pattern
 * and tip, fades the overlay in, holds it for the given duration and fades it out. The other
 * animates the dots after the Loading label. They run independently and share only the flag field,
 * which ShowLoading clears so the dot animation can run again.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 경과시간에 처리해야 할 크리티컬한 작업을 숨길 용도
/// </summary>
public class Loading : MonoBehaviour
{
    public GameObject g_UILoading;
    public TweenAlpha _loadingAlpha;
    public UILabel lbl_Loading;
    public UILabel lbl_loadingTipText;

    /// <summary>
    /// _ShowLoading addresses elements 0 to 2 directly, so the array needs at least three entries.
    /// </summary>
    public GameObject[] g_LoadingPatten = new GameObject[3];

    /// <summary>
    /// delayText sets this to true after one full dot cycle, and ShowLoading resets it to false.
    /// </summary>
    private bool flag = false;

    /// <summary>
    /// Random.Range with integer arguments excludes the upper bound, so iRandom runs from 0 to 9
    /// and every case is reachable. Cases 8 and 9 repeat the texts of cases 2 and 1, which makes
    /// those two tips twice as likely.
    /// </summary>
    private void SetTip()
    {
        int iRandom = Random.Range(0, 10);

        switch(iRandom)
        {
            case 0:
                lbl_loadingTipText.text = "Tip. 보스 최초 도전시에 헬스톤이 필요합니다";           
                break;
            case 1:
                lbl_loadingTipText.text = "Tip. 벌레,박쥐가 괴롭히면 채집속도가 30% 느려집니다";
                break;
            case 2:
                lbl_loadingTipText.text = "Tip. 헬스톤은 자정에 3개씩 충전됩니다";
                break;
            case 3:
                lbl_loadingTipText.text = "Tip. 아직까지 전설의검을 본 사람은 아무도 없습니다";
                break;
            case 4:
                lbl_loadingTipText.text = "Tip. 강화석이 부족하면\n상점에서 구매 또는 보스를 잡아보세요!";
                break;
            case 5:
                lbl_loadingTipText.text = "Tip. 강화석은 강한 보스일수록 드랍율이 높습니다";
                break;
            case 6:
                lbl_loadingTipText.text = "Tip. 제작은 광물 제작서 말고도\n보스를 통해 드랍됩니다 <업데이트예정>";
                break;
            case 7:
                lbl_loadingTipText.text = "Tip. 각 층에 랜덤으로 생성되는\n보물상자를 터치하면 대박행운이!";
                break;
            case 8:
                lbl_loadingTipText.text = "Tip. 헬스톤은 자정에 3개씩 충전됩니다";
                break;
            case 9:
                lbl_loadingTipText.text = "Tip. 벌레,박쥐가 괴롭히면 채집속도가 30% 느려집니다";
                break;
        }  
    }

    /// <summary>
    /// duration : 로딩 시간
    /// </summary>
    public void ShowLoading(float duration)
    {
        flag = false;
        // A coroutine started by name can be stopped by that name. A second call therefore cancels
        // the running fade and dot animation before starting fresh ones, instead of stacking them.
        StopCoroutine("_ShowLoading");
        StartCoroutine("_ShowLoading", duration);

        StopCoroutine("delayText");
        StartCoroutine("delayText");
    }

    IEnumerator _ShowLoading(float duration)
    {
        g_LoadingPatten[0].SetActive(false);
        g_LoadingPatten[1].SetActive(false);
        g_LoadingPatten[2].SetActive(false);

        // Exactly one pattern is shown, chosen uniformly from the whole array.
        g_LoadingPatten[UnityEngine.Random.Range(0, g_LoadingPatten.Length)].SetActive(true);


        SetTip();

        g_UILoading.SetActive(true);
        {
            _loadingAlpha.from = 0;
            _loadingAlpha.to = 1;
            _loadingAlpha.ResetToBeginning();
            _loadingAlpha.enabled = true;
        }
        yield return new WaitForSeconds(duration);
        {
            _loadingAlpha.from = 1;
            _loadingAlpha.to = 0;
            _loadingAlpha.ResetToBeginning();
            _loadingAlpha.enabled = true;

        }
        // Gives the fade-out tween time to run before the overlay is deactivated. The tween's own
        // duration is configured on the component.
        yield return new WaitForSeconds(0.53f);
        g_UILoading.SetActive(false);
    }

    /// <summary>
    /// Each pass of the loop makes twelve 0.6 s waits, about 7.2 s in total, and cycles the label
    /// through three rounds of zero to three dots. It then sets flag, so the loop exits. The dots
    /// stop after that one pass whatever duration was given to ShowLoading.
    /// </summary>
    IEnumerator delayText()
    {
        while (!flag)
        {
            yield return new WaitForSeconds(0.6f);

            lbl_Loading.text = "Loading";
            yield return new WaitForSeconds(0.6f);

            lbl_Loading.text = "Loading.";
            yield return new WaitForSeconds(0.6f);

            lbl_Loading.text = "Loading..";
            yield return new WaitForSeconds(0.6f);

            lbl_Loading.text = "Loading...";
            yield return new WaitForSeconds(0.6f);

            lbl_Loading.text = "Loading";
            yield return new WaitForSeconds(0.6f);

            lbl_Loading.text = "Loading.";
            yield return new WaitForSeconds(0.6f);

            lbl_Loading.text = "Loading..";
            yield return new WaitForSeconds(0.6f);

            lbl_Loading.text = "Loading...";
            yield return new WaitForSeconds(0.6f);

            lbl_Loading.text = "Loading";
            yield return new WaitForSeconds(0.6f);

            lbl_Loading.text = "Loading.";
            yield return new WaitForSeconds(0.6f);

            lbl_Loading.text = "Loading..";
            yield return new WaitForSeconds(0.6f);

            lbl_Loading.text = "Loading...";
                
            flag = true;
        }
    }

}
