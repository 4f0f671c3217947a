/*
 * Picks the voice line and sound effect for the chapter 04 animation clip now playing, keyed by
 * the clip's name on Animator layer 0. Like the chapter 03 version, playVoice writes the static
 * ButtonClick.chapter and SoundPlayer.VoSheetName, finds the Sound object and Canvas/Button by
 * path, shows the clip name in Canvas/Text, then switches on that name. Clips with step lists use
 * the static PauseSwitchScript.LoopCnt as an index; any value past the last listed step, or a
 * negative one, goes to the final step. On that final step, a SoundPlayer.Playing value other than
 * 1 after the voice call sets LoopCnt to 0 and makes the button half transparent and clickable.
 * One clip, 04_02_2R, also branches on FadeManager.Scat.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 各シーンアニメーション終了時に発話させるためのスクリプト
/// </summary>
public class Voice04 : MonoBehaviour
{
    //　Animatorコンポーネント
    private Animator charaAnim;
    //　SoundPlayerコンポーネント
    private SoundPlayer sp;
    //　以下2つはオブジェクト変数
    private GameObject refObj;
    /// <summary>
    /// Found again on every call, as is refObj, and used only inside the final-step blocks. A
    /// missing object at either path gives null from GameObject.Find, and the GetComponent call
    /// that follows then throws.
    /// </summary>
    private GameObject obj;

    /// <summary>
    /// 発話を行うメソッド
    /// </summary>
    private void playVoice()
    {
        //　現在の章を4で記録
        ButtonClick.chapter = "04";

        //　Soundオブジェクトを取得
        refObj = GameObject.Find("Sound");

        //　ボタンの取得
        obj = GameObject.Find("Canvas/Button");

        //　SoundPlayerコンポーネントを取得
        sp = refObj.GetComponent<SoundPlayer>();

        //　v04シートを参照するように設定
        SoundPlayer.VoSheetName = "v04";
        //　Animatorコンポーネントを取得
        charaAnim = GetComponent<Animator>();
        //　現在のクリップ名を取得
        AnimatorClipInfo info = charaAnim.GetCurrentAnimatorClipInfo(0)[0];

        // The clip info comes from index 0 of layer 0's clip array, so an empty array throws
        // before these logs run. They show the string the switch compares and the step index. For
        // example, "04_01R" with LoopCnt 3 plays voice 227.
        Debug.Log("アニメーションクリップ名 : " + info.clip.name);
        Debug.Log("LoopCnt : " + PauseSwitchScript.LoopCnt);

        //　Canvas/Textオブジェクトに現在のクリップ名を表示
        GameObject.Find("Canvas/Text").GetComponent<Text>().text = info.clip.name;

        //　デバッグモードがオンの場合再生されているシーン名を表示
        if (ButtonClick.Debugmode == 1)
        {
            // Only ever raised to 1 here. Without debug mode the label text still changes, but its
            // alpha is left as it was.
            GameObject.Find("Canvas/Text").GetComponent<CanvasGroup>().alpha = 1.0f;
        }
        //　現在のクリップ名により次の発話と再生するサウンドを決定
        switch (info.clip.name)
        {
            //　台詞計画シートから現在のシーン名と同じシーン名のセリフIDを入れる
            case "04_01R":
                // The longest list in this file: 224 to 228 for LoopCnt 0 to 4, then 228_ for 5 or
                // more. This case calls no effect.
                if (PauseSwitchScript.LoopCnt == 0)
                {
                    sp.PlayVo("224");                                                     
                }
                else if (PauseSwitchScript.LoopCnt == 1)
                {
                    sp.PlayVo("225");
                }
                else if (PauseSwitchScript.LoopCnt == 2)
                {
                    sp.PlayVo("226");
                }
                else if (PauseSwitchScript.LoopCnt == 3)
                {
                    sp.PlayVo("227");
                }
                else if (PauseSwitchScript.LoopCnt == 4)
                {
                    sp.PlayVo("228");                                                         
                }
                else
                {
                    // PlayVo runs before SoundPlayer.Playing is read. If Playing is still 1 at
                    // that moment, LoopCnt keeps its value (say 5), and the next pass plays 228_
                    // again instead of starting over at 224.
                    sp.PlayVo("228_");                                                      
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
            // One-shot clips call one effect and one fixed voice, and never read LoopCnt. The
            // label 04_02_2 is matched apart from 04_02_2R, because the full name must match.
            case "04_02_1":
                sp.PlaySEs("s04_02_1");
                sp.PlayVo("236");
                break;
            case "04_02_2":
                sp.PlaySEs("s04_02_2");
                sp.PlayVo("237");
                break;
            case "04_02_2R":
                // FadeManager is looked up by name on each pass, and only Scat is read. With Scat
                // 0 the list is 229, 231, 232, 233, 234 for LoopCnt 0 to 4. Any other Scat puts
                // 235 first and shifts the same list up by one.
                if (GameObject.Find("FadeManager").GetComponent<FadeManager>().Scat == 0)
                {
                    if (PauseSwitchScript.LoopCnt == 0)
                    {
                        sp.PlayVo("229");
                    }
                    else if (PauseSwitchScript.LoopCnt == 1)
                    {
                        sp.PlayVo("231");
                    }
                    else if (PauseSwitchScript.LoopCnt == 2)
                    {
                        sp.PlayVo("232");
                    }
                    else if (PauseSwitchScript.LoopCnt == 3)
                    {
                        sp.PlayVo("233");
                    }
                    else if (PauseSwitchScript.LoopCnt == 4)
                    {
                        sp.PlayVo("234");
                    }
                    else
                    {
                        sp.PlayVo("234_");                                                            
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
                    // The shifted list: 235 at 0, 229 at 1, through 234 at 5, so this branch needs
                    // one more pass before its final step. For example, LoopCnt 5 plays 234 here
                    // but 234_ when Scat is 0.
                    if (PauseSwitchScript.LoopCnt == 0)
                    {
                        sp.PlayVo("235");
                    }
                    else if (PauseSwitchScript.LoopCnt == 1)
                    {
                        sp.PlayVo("229");
                    }
                    else if (PauseSwitchScript.LoopCnt == 2)
                    {
                        sp.PlayVo("231");
                    }
                    else if (PauseSwitchScript.LoopCnt == 3)
                    {
                        sp.PlayVo("232");
                    }
                    else if (PauseSwitchScript.LoopCnt == 4)
                    {
                        sp.PlayVo("233");
                    }
                    else if (PauseSwitchScript.LoopCnt == 5)
                    {
                        sp.PlayVo("234");
                    }
                    else
                    {
                        // The final step from LoopCnt 6, or a negative value, with the same reset
                        // check as the Scat 0 branch.
                        sp.PlayVo("234_");                                                        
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
            case "04_02_3":
                sp.PlaySEs("s04_02_3");
                sp.PlayVo("238");
                break;
            case "04_02_4R":
                // The effect is called on every pass, the final step included. The two cases above
                // it call no effect.
                sp.PlaySEs("s04_02_4R");
                // 239, 240, 242 and 243 for LoopCnt 0 to 3, then 244 as the final step from 4.
                if (PauseSwitchScript.LoopCnt == 0)
                {
                    sp.PlayVo("239");
                }
                else if (PauseSwitchScript.LoopCnt == 1)
                {
                    sp.PlayVo("240");
                }
                else if (PauseSwitchScript.LoopCnt == 2)
                {
                    sp.PlayVo("242");
                }
                else if (PauseSwitchScript.LoopCnt == 3)
                {
                    sp.PlayVo("243");
                }
                else
                {
                    sp.PlayVo("244");                                                                   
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
            case "04_03_1":
                sp.PlaySEs("s04_03_1");
                sp.PlayVo("245");
                break;
            case "04_03_2R":
                sp.PlaySEs("s04_03_2R");
                // 246, 247, 249 and 250 for LoopCnt 0 to 3, then 250_ from 4.
                if (PauseSwitchScript.LoopCnt == 0)
                {
                    sp.PlayVo("246");
                }
                else if (PauseSwitchScript.LoopCnt == 1)
                {
                    sp.PlayVo("247");
                }
                else if (PauseSwitchScript.LoopCnt == 2)
                {
                    sp.PlayVo("249");
                }
                else if (PauseSwitchScript.LoopCnt == 3)
                {
                    sp.PlayVo("250");
                }
                else
                {
                    sp.PlayVo("250_");                                                               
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
            case "04_04_1":
                sp.PlaySEs("s04_04_1");
                sp.PlayVo("251");
                break;
            case "04_04_2R":
                sp.PlaySEs("s04_04_2R");
                // 252, 253 and 254, then 255 with the reset check from LoopCnt 2 upward; see the
                // next comment for the threshold.
                if (PauseSwitchScript.LoopCnt == 0)
                {
                    sp.PlayVo("252");
                }
                else if (PauseSwitchScript.LoopCnt == 1)
                {
                    sp.PlayVo("253");
                }
                else if (PauseSwitchScript.LoopCnt == 2)
                {
                    sp.PlayVo("254");
                }
                else
                {
                    // Reached when LoopCnt is 3 or more, or negative.
                    sp.PlayVo("255");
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
            case "04_05_1":
                // The effect name here is the same string that 04_05_2R uses below. The two clips
                // call the same effect.
                sp.PlaySEs("s04_05_1-");
                sp.PlayVo("256");
                break;
            case "04_05_2R":
                sp.PlaySEs("s04_05_1-");
                // 257 to 260 for LoopCnt 0 to 3, then 260_ from 4.
                if (PauseSwitchScript.LoopCnt == 0)
                {
                    sp.PlayVo("257");
                }
                else if (PauseSwitchScript.LoopCnt == 1)
                {
                    sp.PlayVo("258");
                }
                else if (PauseSwitchScript.LoopCnt == 2)
                {
                    sp.PlayVo("259");
                }
                else if (PauseSwitchScript.LoopCnt == 3)
                {
                    sp.PlayVo("260");
                }
                else
                {
                    sp.PlayVo("260_");                                                                  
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
            case "04_05_3R":
                sp.PlaySEs("s04_05_3R");
                // 261, 262 and 263, then 264 as the final step from LoopCnt 3.
                if (PauseSwitchScript.LoopCnt == 0)
                {
                    sp.PlayVo("261");
                }
                else if (PauseSwitchScript.LoopCnt == 1)
                {
                    sp.PlayVo("262");
                }
                else if (PauseSwitchScript.LoopCnt == 2)
                {
                    sp.PlayVo("263");
                }
                else
                {
                    sp.PlayVo("264");                                                                   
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
            // The underscored forms of 04_05_3R reuse its effect and ignore LoopCnt. This one
            // plays voice 265.
            case "04_05_3R_":
                sp.PlaySEs("s04_05_3R");
                sp.PlayVo("265");
                break;
            // Two underscores: only the effect is called and no voice plays.
            case "04_05_3R__":
                sp.PlaySEs("s04_05_3R");
                break;
            case "04_06_1":
                sp.PlaySEs("s04_06_1");
                sp.PlayVo("267");
                break;
            case "04_06_2R":
                sp.PlaySEs("s04_06_2R");
                // Six steps: 268 to 272 for LoopCnt 0 to 4, then 273 with the reset check from 5.
                if (PauseSwitchScript.LoopCnt == 0)
                {
                    sp.PlayVo("268");
                }
                else if (PauseSwitchScript.LoopCnt == 1)
                {
                    sp.PlayVo("269");
                }
                else if (PauseSwitchScript.LoopCnt == 2)
                {
                    sp.PlayVo("270");
                }
                else if (PauseSwitchScript.LoopCnt == 3)
                {
                    sp.PlayVo("271");
                }
                else if (PauseSwitchScript.LoopCnt == 4)
                {
                    sp.PlayVo("272");
                }
                else
                {
                    sp.PlayVo("273");                                                                   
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
            case "04_07":
                sp.PlaySEs("s04_07");
                sp.PlayVo("274");
                break;
            case "04_08R":
                sp.PlaySEs("s04_08R");
                // 275, 276 and 277, then 278 as the final step from LoopCnt 3.
                if (PauseSwitchScript.LoopCnt == 0)
                {
                    sp.PlayVo("275");
                }
                else if (PauseSwitchScript.LoopCnt == 1)
                {
                    sp.PlayVo("276");
                }
                else if (PauseSwitchScript.LoopCnt == 2)
                {
                    sp.PlayVo("277");
                }
                else
                {
                    sp.PlayVo("278");                                                                   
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
            case "04_09_1":
                sp.PlaySEs("s04_09_1");
                sp.PlayVo("279");
                break;
            case "04_09_2R":
                sp.PlaySEs("s04_09_2R");
                // 280, 281 and 282, then 282_ from LoopCnt 3.
                if (PauseSwitchScript.LoopCnt == 0)
                {
                    sp.PlayVo("280");
                }
                else if (PauseSwitchScript.LoopCnt == 1)
                {
                    sp.PlayVo("281");
                }
                else if (PauseSwitchScript.LoopCnt == 2)
                {
                    sp.PlayVo("282");
                }
                else
                {
                    sp.PlayVo("282_");                                              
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
            case "04_09_3":
                sp.PlaySEs("s04_09_3");
                sp.PlayVo("283");
                break;
            case "04_11R":
                // 04_11R and its two underscored forms all call the s04_11R effect, each with its
                // own list. This one plays 285 and 286, then 287 as the final step from LoopCnt 2.
                sp.PlaySEs("s04_11R");
                if (PauseSwitchScript.LoopCnt == 0)
                {
                    sp.PlayVo("285");
                }
                else if (PauseSwitchScript.LoopCnt == 1)
                {
                    sp.PlayVo("286");
                }
                else
                {
                    sp.PlayVo("287");                                               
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
            case "04_11R_":
                sp.PlaySEs("s04_11R");
                // Four steps: 288, 289 and 290, then 291 from LoopCnt 3.
                if (PauseSwitchScript.LoopCnt == 0)
                {
                    sp.PlayVo("288");
                }
                else if (PauseSwitchScript.LoopCnt == 1)
                {
                    sp.PlayVo("289");
                }
                else if (PauseSwitchScript.LoopCnt == 2)
                {
                    sp.PlayVo("290");
                }
                else
                {
                    sp.PlayVo("291");                                                 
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
            case "04_11R__":
                sp.PlaySEs("s04_11R");
                // Three steps: 292, 293, then 293_ from LoopCnt 2.
                if (PauseSwitchScript.LoopCnt == 0)
                {
                    sp.PlayVo("292");
                }
                else if (PauseSwitchScript.LoopCnt == 1)
                {
                    sp.PlayVo("293");
                }
                else
                {
                    sp.PlayVo("293_");                              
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
            // With string labels the order of cases has no effect on matching, so 04_10 being
            // listed after the 04_11R group changes nothing.
            case "04_10":
                sp.PlaySEs("s04_10");
                sp.PlayVo("284");
                break;
            case "04_12":
                sp.PlaySEs("s04_12");
                sp.PlayVo("294");
                break;
            // Clip names not listed play no sound, but the label text and the static chapter and
            // sheet values set above still take effect.
            default:
                break;
        }
    }
}
