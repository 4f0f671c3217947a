/*
 * Picks the voice line and sound effect for the chapter 03 animation clip now playing, using the
 * clip's name on Animator layer 0 as the key. The only method, playVoice, first writes shared
 * static state (ButtonClick.chapter and SoundPlayer.VoSheetName), then finds the Sound object and
 * Canvas/Button by path, shows the clip name in Canvas/Text, and finally switches on that name.
 * Several clips, such as 03_01R, step through a list of voice IDs chosen by the static
 * PauseSwitchScript.LoopCnt. On a list's last step, if SoundPlayer.Playing is not 1 just after the
 * voice call, LoopCnt is set back to 0 and the button is made half transparent and clickable. This
 * class only reads LoopCnt and sets it to 0; it never advances it.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 各シーンアニメーション終了時に発話させるためのスクリプト
/// </summary>
public class Voice03 : MonoBehaviour
{
    //　Animatorコンポーネント
    private Animator charaAnim;
    //　SoundPlayerコンポーネント
    private SoundPlayer sp;
    //　以下2つはオブジェクト変数
    private GameObject refObj;
    /// <summary>
    /// Both this field and refObj are looked up again on every playVoice call, so no earlier value
    /// carries over. This one is used only in the final-step blocks. If GameObject.Find finds no
    /// object at a path it returns null, and the GetComponent call on that result then throws.
    /// </summary>
    private GameObject obj;

    /// <summary>
    /// 発話を行うメソッド
    /// </summary>
    private void playVoice()
    {
        //　現在の章を3で記録
        ButtonClick.chapter = "03";

        //　Soundオブジェクトを取得
        refObj = GameObject.Find("Sound");

        //　ボタンの取得
        obj = GameObject.Find("Canvas/Button");

        //　SoundPlayerコンポーネントを取得
        sp = refObj.GetComponent<SoundPlayer>();

        //　v03シートを参照するように設定
        SoundPlayer.VoSheetName = "v03";
        //　Animatorコンポーネントを取得
        charaAnim = GetComponent<Animator>();
        //　現在のクリップ名を取得
        AnimatorClipInfo info = charaAnim.GetCurrentAnimatorClipInfo(0)[0];

        // The clip info above comes from index 0 of layer 0's clip array, so if that layer has no
        // clip the array is empty and the method throws before reaching these logs. The two logs
        // show the exact string the switch compares and the LoopCnt that picks the step. For
        // example, "03_01R" with LoopCnt 1 leads to voice 168.
        Debug.Log("アニメーションクリップ名 : " + info.clip.name);
        Debug.Log("LoopCnt : " + PauseSwitchScript.LoopCnt);

        //　Canvas/Textオブジェクトに現在のクリップ名を表示
        GameObject.Find("Canvas/Text").GetComponent<Text>().text = info.clip.name;

        //　デバッグモードがオンの場合再生されているシーン名を表示
        if (ButtonClick.Debugmode == 1)
        {
            // This method only raises the alpha, to 1, and never lowers it. Once the label is
            // shown in debug mode it stays visible on later calls. With any other Debugmode value
            // the text is still updated but its alpha is left unchanged.
            GameObject.Find("Canvas/Text").GetComponent<CanvasGroup>().alpha = 1.0f;
        }
        //　現在のクリップ名により次の発話と再生するサウンドを決定
        switch (info.clip.name)
        {
            //　台詞計画シートから現在のシーン名と同じシーン名のセリフIDを入れる
            case "03_01R":
                // LoopCnt picks the step here: 0 plays 166, 1 plays 168, and any other value,
                // including a negative one, goes to the final step.
                if (PauseSwitchScript.LoopCnt == 0)
                {
                    sp.PlayVo("166");                               
                }
                else if (PauseSwitchScript.LoopCnt == 1)
                {
                    sp.PlayVo("168");                               
                }
                else
                {
                    // In this final step PlayVo runs first and SoundPlayer.Playing is read
                    // straight after it. For example, with LoopCnt 2 and Playing equal to 1,
                    // nothing is reset, LoopCnt stays 2, and the next pass through this clip lands
                    // here again.
                    sp.PlayVo("169");                               
                    if (SoundPlayer.Playing != 1)
                    {
                        //　LoopCntを0に戻す
                        PauseSwitchScript.LoopCnt = 0;
                        //　ボタンを透過
                        obj.GetComponent<CanvasGroup>().alpha = 0.5f;
                        //　ボタン有効化
                        obj.GetComponent<CanvasGroup>().interactable = true;
                    }
                }
                break;//03_01で始まるものはすべて、ここまで
            // Case labels are compared with the whole clip name, so names that only add
            // underscores, such as 03_05_2R_ further down, are separate cases. These one-shot
            // clips call the effect and then one fixed voice, and they do not read or change
            // LoopCnt or the button.
            case "03_02_1":
                sp.PlaySEs("s03_02_1");
                sp.PlayVo("175");
                break;
            case "03_02_2":
                sp.PlaySEs("s03_02_2");
                sp.PlayVo("176");
                break;
            case "03_02_3R":
                // FadeManager is looked up by name on each pass, and only its Scat value is read.
                // The two branches differ only at LoopCnt 1 (171 when Scat is 0, 173 otherwise).
                // Both play 170 at 0 and 172 at 2, and 172_ is the final step for 3 or above.
                if (GameObject.Find("FadeManager").GetComponent<FadeManager>().Scat == 0)
                {
                    if (PauseSwitchScript.LoopCnt == 0)
                    {
                        sp.PlayVo("170");
                    }
                    else if (PauseSwitchScript.LoopCnt == 1)
                    {
                        sp.PlayVo("171");
                    }
                    else if (PauseSwitchScript.LoopCnt == 2)
                    {
                        sp.PlayVo("172");
                    }
                    else
                    {
                        // Reached when LoopCnt is 3 or above, or negative. The reset check works
                        // the same way as in 03_01R.
                        sp.PlayVo("172_");                                      
                        if (SoundPlayer.Playing != 1)
                        {
                            //　LoopCntを0に戻す
                            PauseSwitchScript.LoopCnt = 0;
                            //　ボタンを透過
                            obj.GetComponent<CanvasGroup>().alpha = 0.5f;
                            //　ボタン有効化
                            obj.GetComponent<CanvasGroup>().interactable = true;
                        }
                    }
                }
                else
                {
                    // Covers every non-zero Scat, negative values included.
                    if (PauseSwitchScript.LoopCnt == 0)
                    {
                        sp.PlayVo("170");
                    }
                    else if (PauseSwitchScript.LoopCnt == 1)
                    {
                        sp.PlayVo("173");
                    }
                    else if (PauseSwitchScript.LoopCnt == 2)
                    {
                        sp.PlayVo("172");
                    }
                    else
                    {
                        sp.PlayVo("172_");                                      
                        if (SoundPlayer.Playing != 1)
                        {
                            //　LoopCntを0に戻す
                            PauseSwitchScript.LoopCnt = 0;
                            //　ボタンを透過
                            obj.GetComponent<CanvasGroup>().alpha = 0.5f;
                            //　ボタン有効化
                            obj.GetComponent<CanvasGroup>().interactable = true;
                        }
                    }
                }
                break;
            case "03_03_1":
                sp.PlaySEs("s03_03_1");
                sp.PlayVo("177");
                break;
            case "03_03_2R":
                // The effect is called before the step is chosen, so it runs on every pass, final
                // step included. Neither 03_01R nor 03_02_3R calls an effect.
                sp.PlaySEs("s03_03_2R");
                // Five steps: 178, 179, 181 and 182 for LoopCnt 0 to 3, then 182_ for 4 or more.
                if (PauseSwitchScript.LoopCnt == 0)
                {
                    sp.PlayVo("178");
                }
                else if (PauseSwitchScript.LoopCnt == 1)
                {
                    sp.PlayVo("179");
                }
                else if (PauseSwitchScript.LoopCnt == 2)
                {
                    sp.PlayVo("181");
                }
                else if (PauseSwitchScript.LoopCnt == 3)
                {
                    sp.PlayVo("182");
                }
                else
                {
                    sp.PlayVo("182_");                                              
                    if (SoundPlayer.Playing != 1)
                    {
                        //　LoopCntを0に戻す
                        PauseSwitchScript.LoopCnt = 0;
                        //　ボタンを透過
                        obj.GetComponent<CanvasGroup>().alpha = 0.5f;
                        //　ボタン有効化
                        obj.GetComponent<CanvasGroup>().interactable = true;
                    }
                }
                break;
            case "03_04_1":
                sp.PlaySEs("s03_04_1");
                sp.PlayVo("183");
                break;
            case "03_04_2":
                sp.PlaySEs("s03_04_2");
                sp.PlayVo("184");
                break;
            case "03_04_3R":
                sp.PlaySEs("s03_04_3R");
                // 185, 186 and 187 for LoopCnt 0 to 2, then 187_ with the reset check for 3 or
                // more.
                if (PauseSwitchScript.LoopCnt == 0)
                {
                    sp.PlayVo("185");
                }
                else if (PauseSwitchScript.LoopCnt == 1)
                {
                    sp.PlayVo("186");
                }
                else if (PauseSwitchScript.LoopCnt == 2)
                {
                    sp.PlayVo("187");
                }
                else
                {
                    sp.PlayVo("187_");                                                  
                    if (SoundPlayer.Playing != 1)
                    {
                        //　LoopCntを0に戻す
                        PauseSwitchScript.LoopCnt = 0;
                        //　ボタンを透過
                        obj.GetComponent<CanvasGroup>().alpha = 0.5f;
                        //　ボタン有効化
                        obj.GetComponent<CanvasGroup>().interactable = true;
                    }
                }
                break;
            case "03_04_4R":
                sp.PlaySEs("s03_04_4R");
                // 188, 189 and 190, then 191 as the final step from LoopCnt 3.
                if (PauseSwitchScript.LoopCnt == 0)
                {
                    sp.PlayVo("188");
                }
                else if (PauseSwitchScript.LoopCnt == 1)
                {
                    sp.PlayVo("189");
                }
                else if (PauseSwitchScript.LoopCnt == 2)
                {
                    sp.PlayVo("190");
                }
                else
                {
                    sp.PlayVo("191");                                                   
                    if (SoundPlayer.Playing != 1)
                    {
                        //　LoopCntを0に戻す
                        PauseSwitchScript.LoopCnt = 0;
                        //　ボタンを透過
                        obj.GetComponent<CanvasGroup>().alpha = 0.5f;
                        //　ボタン有効化
                        obj.GetComponent<CanvasGroup>().interactable = true;
                    }
                }
                break;
            case "03_04_5R":
                sp.PlaySEs("s03_04_5R");
                // Only three steps: 192, 193, then 194 with the reset check from LoopCnt 2.
                if (PauseSwitchScript.LoopCnt == 0)
                {
                    sp.PlayVo("192");
                }
                else if (PauseSwitchScript.LoopCnt == 1)
                {
                    sp.PlayVo("193");
                }
                else
                {
                    sp.PlayVo("194");                                                   
                    if (SoundPlayer.Playing != 1)
                    {
                        //　LoopCntを0に戻す
                        PauseSwitchScript.LoopCnt = 0;
                        //　ボタンを透過
                        obj.GetComponent<CanvasGroup>().alpha = 0.5f;
                        //　ボタン有効化
                        obj.GetComponent<CanvasGroup>().interactable = true;
                    }
                }
                break;
            case "03_05_1":
                sp.PlaySEs("s03_05_1");
                sp.PlayVo("195");
                break;
            case "03_05_2R":
                sp.PlaySEs("s03_05_2R");
                // 196, 197 and 198, then 199 as the final step from LoopCnt 3.
                if (PauseSwitchScript.LoopCnt == 0)
                {
                    sp.PlayVo("196");
                }
                else if (PauseSwitchScript.LoopCnt == 1)
                {
                    sp.PlayVo("197");
                }
                else if (PauseSwitchScript.LoopCnt == 2)
                {
                    sp.PlayVo("198");
                }
                else
                {
                    sp.PlayVo("199");                                                              
                    if (SoundPlayer.Playing != 1)
                    {
                        //　LoopCntを0に戻す
                        PauseSwitchScript.LoopCnt = 0;
                        //　ボタンを透過
                        obj.GetComponent<CanvasGroup>().alpha = 0.5f;
                        //　ボタン有効化
                        obj.GetComponent<CanvasGroup>().interactable = true;
                    }
                }
                break;
            // The underscored forms of 03_05_2R reuse its effect name. They play one fixed voice
            // here and 201 in the next case, and they ignore LoopCnt.
            case "03_05_2R_":
                sp.PlaySEs("s03_05_2R");
                sp.PlayVo("200");
                break;
            case "03_05_2R__":
                sp.PlaySEs("s03_05_2R");
                sp.PlayVo("201");
                break;
            // Three underscores: only the effect is called and no voice plays.
            case "03_05_2R___":
                sp.PlaySEs("s03_05_2R");
                break;
            case "03_06_1":
                sp.PlaySEs("s03_06_1");
                sp.PlayVo("202");
                break;
            case "03_06_2R":
                sp.PlaySEs("s03_06_2R");
                // 203, 204 and 205 for LoopCnt 0 to 2, then 206 with the reset check.
                if (PauseSwitchScript.LoopCnt == 0)
                {
                    sp.PlayVo("203");
                }
                else if (PauseSwitchScript.LoopCnt == 1)
                {
                    sp.PlayVo("204");
                }
                else if (PauseSwitchScript.LoopCnt == 2)
                {
                    sp.PlayVo("205");
                }
                else
                {
                    sp.PlayVo("206");                                                               
                    if (SoundPlayer.Playing != 1)
                    {
                        //　LoopCntを0に戻す
                        PauseSwitchScript.LoopCnt = 0;
                        //　ボタンを透過
                        obj.GetComponent<CanvasGroup>().alpha = 0.5f;
                        //　ボタン有効化
                        obj.GetComponent<CanvasGroup>().interactable = true;
                    }
                }
                break;
            case "03_07":
                sp.PlaySEs("s03_07");
                sp.PlayVo("207");
                break;
            case "03_08R":
                sp.PlaySEs("s03_08R");
                // 03_08R and its two underscored forms all call the s03_08R effect, but each has
                // its own list: 208, 209, 210 here; 211, 213, 214 next; then 215, 216. Each list's
                // last step can reset LoopCnt and re-enable the button.
                if (PauseSwitchScript.LoopCnt == 0)
                {
                    sp.PlayVo("208");
                }
                else if (PauseSwitchScript.LoopCnt == 1)
                {
                    sp.PlayVo("209");
                }
                else
                {
                    sp.PlayVo("210");                                                               
                    if (SoundPlayer.Playing != 1)
                    {
                        //　LoopCntを0に戻す
                        PauseSwitchScript.LoopCnt = 0;
                        //　ボタンを透過
                        obj.GetComponent<CanvasGroup>().alpha = 0.5f;
                        //　ボタン有効化
                        obj.GetComponent<CanvasGroup>().interactable = true;
                    }
                }
                break;
            case "03_08R_":
                sp.PlaySEs("s03_08R");
                if (PauseSwitchScript.LoopCnt == 0)
                {
                    sp.PlayVo("211");
                }
                else if (PauseSwitchScript.LoopCnt == 1)
                {
                    sp.PlayVo("213");
                }
                else
                {
                    sp.PlayVo("214");
                    if (SoundPlayer.Playing != 1)
                    {
                        //　LoopCntを0に戻す
                        PauseSwitchScript.LoopCnt = 0;
                        //　ボタンを透過
                        obj.GetComponent<CanvasGroup>().alpha = 0.5f;
                        //　ボタン有効化
                        obj.GetComponent<CanvasGroup>().interactable = true;
                    }
                }
                break;
            case "03_08R__":
                sp.PlaySEs("s03_08R");
                // This list has two steps, so any LoopCnt other than 0 goes straight to 216 and
                // the reset check.
                if (PauseSwitchScript.LoopCnt == 0)
                {
                    sp.PlayVo("215");
                }
                else
                {
                    sp.PlayVo("216");
                    if (SoundPlayer.Playing != 1)
                    {
                        //　LoopCntを0に戻す
                        PauseSwitchScript.LoopCnt = 0;
                        //　ボタンを透過
                        obj.GetComponent<CanvasGroup>().alpha = 0.5f;
                        //　ボタン有効化
                        obj.GetComponent<CanvasGroup>().interactable = true;
                    }
                }
                break;
            // The last two listed clips play a fixed effect and voice, like the other one-shot
            // cases.
            case "03_09":
                sp.PlaySEs("s03_09");
                sp.PlayVo("217");
                break;
            case "03_10":
                sp.PlaySEs("s03_10");
                sp.PlayVo("218");
                break;
            // Clip names not listed play nothing, but the label text, the chapter and the sheet
            // name set above still take effect.
            default:
                break;
        }
    }
}
