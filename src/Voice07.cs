/*
 * Plays the sound effect and voice line that match the animation clip the character's Animator is
 * currently showing in chapter 07. playVoice first stores chapter "07" and voice sheet "v07" in
 * static fields shared with ButtonClick and SoundPlayer. It then looks up the Sound and
 * Canvas/Button objects and switches on the clip name. Clips whose names end in R pick a voice
 * from the shared PauseSwitchScript.LoopCnt counter. Once that counter runs past the listed steps,
 * they play a closing voice and, if SoundPlayer.Playing is not 1, reset the counter to zero and
 * make the button usable again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Voice07 : MonoBehaviour
{
    /// <summary>
    /// Animator on this same GameObject, fetched again on every playVoice call.
    /// </summary>
    Animator charaAnim;

    /// <summary>
    /// SoundPlayer found on the object named Sound; every SE and voice below is played through it.
    /// </summary>
    SoundPlayer sp;

    GameObject refObj;
    /// <summary>
    /// Canvas/Button, whose CanvasGroup is set to half alpha and made interactable when a loop
    /// sequence finishes.
    /// </summary>
    GameObject obj;

    static Dictionary<string, int> ir;

    /// <summary>
    /// Each call redoes every lookup by name, so the Sound, Canvas/Button and Canvas/Text objects
    /// must exist in the scene when it runs; if one is missing, a null reference is hit before any
    /// sound plays.
    /// </summary>
    private void playVoice()
    {

        // These are set before the switch, so even an unknown clip name leaves the chapter and
        // voice sheet pointed at 07.
        ButtonClick.chapter = "07";
        // SoundManagerへの参照を取得
        refObj = GameObject.Find ("Sound");
        obj = GameObject.Find("Canvas/Button");
        sp = refObj.GetComponent<SoundPlayer>();

        // SoundPlayer looks up the voice ids below, such as "447", in this sheet, so this
        // assignment must come before every PlayVo call.
        SoundPlayer.VoSheetName = "v07";

        // Animatonコンポーネントのアタッチ
        charaAnim = GetComponent<Animator>() as Animator;

        // Takes the first clip on layer 0, and its name is the only input that selects what plays.
        // If no clip is playing on that layer, indexing the empty array throws.
        AnimatorClipInfo info =  charaAnim.GetCurrentAnimatorClipInfo(0)[0];

   		Debug.Log("アニメーションクリップ名 : "+info.clip.name);

        Debug.Log("LoopCnt : "+PauseSwitchScript.LoopCnt);

        // Shows the clip name on screen. The label is made visible only when ButtonClick.Debugmode
        // is 1; otherwise its alpha is left as it is.
        GameObject.Find("Canvas/Text").GetComponent<Text>().text = info.clip.name;

        if(ButtonClick.Debugmode == 1){
            GameObject.Find("Canvas/Text").GetComponent<CanvasGroup>().alpha = 1f;
        }

        // Names must match exactly, including trailing underscores: "07_06_5R_" and "07_06_5R" are
        // separate cases with their own voice lists.
        switch (info.clip.name)
        {
            case "07_01R":
                
                // SEをループ再生
                sp.PlaySEs("s07_01R");

                // LoopCnt picks the step: 0 to 5 play "447" through "452". For example, LoopCnt 2
                // plays "449", while 6 or any negative value falls through to the else branch.
                if (PauseSwitchScript.LoopCnt ==0)
                {
                    sp.PlayVo("447");
                }
                else if (PauseSwitchScript.LoopCnt ==1)
                {
                    sp.PlayVo("448");
                }
                else if (PauseSwitchScript.LoopCnt ==2)
                {
                    sp.PlayVo("449");
                }
                else if (PauseSwitchScript.LoopCnt ==3)
                {
                    sp.PlayVo("450");
                }
                else if (PauseSwitchScript.LoopCnt ==4)
                {
                    sp.PlayVo("451");
                }
                else if (PauseSwitchScript.LoopCnt ==5)
                {
                    sp.PlayVo("452");
                }
                else
                {
                    // Final step. The counter reset and button re-enable happen only if
                    // SoundPlayer.Playing is not 1 at this moment. Otherwise LoopCnt keeps its
                    // value, and a later call with this clip reaches this branch again.
                    sp.PlayVo("452_");
                    if(SoundPlayer.Playing != 1){
                        PauseSwitchScript.LoopCnt = 0;
                        // Half alpha with interactable set is the state this class gives the
                        // button once a sequence ends.
                        obj.GetComponent<CanvasGroup>().alpha = 0.5f;
                        obj.GetComponent<CanvasGroup>().interactable = true;
                    }
                }
                break;
            // Clips without an R suffix play one SE and one voice, with no LoopCnt check and no
            // button change.
            case "07_02":

                sp.PlaySEs("s07_02");
                sp.PlayVo("458");
                break;
            case "07_03":

                sp.PlaySEs("s07_03");
                sp.PlayVo("459");
                break;
            // No sound effect is played for this clip. PauseSwitchScript.Last chooses between two
            // voice sets: 0 uses "460" to "464_", and any other value uses "453" to "457".
            case "07_04R":

                if(PauseSwitchScript.Last == 0)
                {
                    // Steps run from 0 to 3, so LoopCnt 4 or higher reaches the closing voice.
                    if (PauseSwitchScript.LoopCnt ==0)
                    {
                        sp.PlayVo("460");
                    }

                    else if (PauseSwitchScript.LoopCnt ==1)
                    {
                        sp.PlayVo("462");
                    }

                    else if (PauseSwitchScript.LoopCnt ==2)
                    {
                        sp.PlayVo("463");
                    }
                    else if (PauseSwitchScript.LoopCnt ==3)
                    {
                        sp.PlayVo("464");
                    }
                    else
                    {
                        sp.PlayVo("464_");
                        if(SoundPlayer.Playing != 1){
                            PauseSwitchScript.LoopCnt = 0;
                            obj.GetComponent<CanvasGroup>().alpha = 0.5f;
                            obj.GetComponent<CanvasGroup>().interactable = true;
                        }
                    }
                }
                else
                {
                    // This set has only three steps, so LoopCnt 3 already reaches the closing
                    // voice "457".
                    if (PauseSwitchScript.LoopCnt ==0)
                    {
                        sp.PlayVo("453");
                    }

                    else if (PauseSwitchScript.LoopCnt ==1)
                    {
                        sp.PlayVo("454");
                    }

                    else if (PauseSwitchScript.LoopCnt ==2)
                    {
                        sp.PlayVo("456");
                    }
                    else
                    {
                        sp.PlayVo("457");
                        if(SoundPlayer.Playing != 1){
                            PauseSwitchScript.LoopCnt = 0;
                            obj.GetComponent<CanvasGroup>().alpha = 0.5f;
                            obj.GetComponent<CanvasGroup>().interactable = true;
                        }
                    }
                }
                break;
            case "07_05_1":

                sp.PlaySEs("s07_05_1");
                sp.PlayVo("465");
                break;
            // Two-step loop: LoopCnt 0 plays "466", 1 plays "468", and 2 or more plays "469" and
            // may end the sequence.
            case "07_05_2R":

                // SEをループ再生
                sp.PlaySEs("s07_05_2R");
                if (PauseSwitchScript.LoopCnt ==0)
                {
                    sp.PlayVo("466");
                }

                else if (PauseSwitchScript.LoopCnt ==1)
                {
                    sp.PlayVo("468");
                }
                else
                {
                    sp.PlayVo("469");
                    if(SoundPlayer.Playing != 1){
                        PauseSwitchScript.LoopCnt = 0;
                        obj.GetComponent<CanvasGroup>().alpha = 0.5f;
                        obj.GetComponent<CanvasGroup>().interactable = true;
                    }
                }
                break;
            case "07_06_1R":
                
                // SEをループ再生
                sp.PlaySEs("s07_06_1R");
                if (PauseSwitchScript.LoopCnt ==0)
                {
                    sp.PlayVo("470");
                }

                else if (PauseSwitchScript.LoopCnt ==1)
                {
                    sp.PlayVo("471");
                }
                else
                {
                    sp.PlayVo("472");
                    if(SoundPlayer.Playing != 1){
                        PauseSwitchScript.LoopCnt = 0;
                        obj.GetComponent<CanvasGroup>().alpha = 0.5f;
                        obj.GetComponent<CanvasGroup>().interactable = true;
                    }
                }
                break;
            case "07_06_2R":
                
                // SEをループ再生
                sp.PlaySEs("s07_06_2R");
                if (PauseSwitchScript.LoopCnt ==0)
                {
                    sp.PlayVo("473");
                }

                else if (PauseSwitchScript.LoopCnt ==1)
                {
                    sp.PlayVo("474");
                }
                else
                {
                    sp.PlayVo("475");
                    if(SoundPlayer.Playing != 1){
                        PauseSwitchScript.LoopCnt = 0;
                        obj.GetComponent<CanvasGroup>().alpha = 0.5f;
                        obj.GetComponent<CanvasGroup>().interactable = true;
                    }
                }
                break;
            case "07_06_3":

                sp.PlaySEs("s07_06_3");
                sp.PlayVo("476");
                break;
            case "07_06_4R":
                
                // SEをループ再生
                sp.PlaySEs("s07_06_4R");
                if (PauseSwitchScript.LoopCnt ==0)
                {
                    sp.PlayVo("477");
                }

                else if (PauseSwitchScript.LoopCnt ==1)
                {
                    sp.PlayVo("478");
                }
                else if (PauseSwitchScript.LoopCnt ==2)
                {
                    sp.PlayVo("479");
                }
                else
                {
                    sp.PlayVo("480");
                    if(SoundPlayer.Playing != 1){
                        PauseSwitchScript.LoopCnt = 0;
                        obj.GetComponent<CanvasGroup>().alpha = 0.5f;
                        obj.GetComponent<CanvasGroup>().interactable = true;
                    }
                }
                break;
            case "07_06_5R":
                
                // SEをループ再生
                sp.PlaySEs("s07_06_5R");
                if (PauseSwitchScript.LoopCnt ==0)
                {
                    sp.PlayVo("481");
                }

                else if (PauseSwitchScript.LoopCnt ==1)
                {
                    sp.PlayVo("482");
                }
                else
                {
                    sp.PlayVo("484");
                    if(SoundPlayer.Playing != 1){
                        PauseSwitchScript.LoopCnt = 0;
                        obj.GetComponent<CanvasGroup>().alpha = 0.5f;
                        obj.GetComponent<CanvasGroup>().interactable = true;
                    }
                }
                break;
            // This underscore variant reuses the SE of "07_06_5R" but has its own voices, "485" to
            // "487".
            case "07_06_5R_":
                
                // SEをループ再生
                sp.PlaySEs("s07_06_5R");
                if (PauseSwitchScript.LoopCnt ==0)
                {
                    sp.PlayVo("485");
                }

                else if (PauseSwitchScript.LoopCnt ==1)
                {
                    sp.PlayVo("486");
                }
                else
                {
                    sp.PlayVo("487");
                    if(SoundPlayer.Playing != 1){
                        PauseSwitchScript.LoopCnt = 0;
                        obj.GetComponent<CanvasGroup>().alpha = 0.5f;
                        obj.GetComponent<CanvasGroup>().interactable = true;
                    }
                }
                break;
            case "07_07_1":

                sp.PlaySEs("s07_07_1");
                sp.PlayVo("488");
                break;
            // Four steps come before the closing voice, so LoopCnt 4 plays "494".
            case "07_07_2R":
                
                sp.PlaySEs("s07_07_2R");
                if (PauseSwitchScript.LoopCnt ==0)
                {
                    sp.PlayVo("489");
                }

                else if (PauseSwitchScript.LoopCnt ==1)
                {
                    sp.PlayVo("490");
                }
                else if (PauseSwitchScript.LoopCnt ==2)
                {
                    sp.PlayVo("492");
                }
                else if (PauseSwitchScript.LoopCnt ==3)
                {
                    sp.PlayVo("493");
                }
                else
                {
                    sp.PlayVo("494");
                    if(SoundPlayer.Playing != 1){
                        PauseSwitchScript.LoopCnt = 0;
                        obj.GetComponent<CanvasGroup>().alpha = 0.5f;
                        obj.GetComponent<CanvasGroup>().interactable = true;
                    }
                }
                break;
            case "07_08":
                   
                sp.PlaySEs("s07_08");
                sp.PlayVo("495");
                break;
            case "07_09_1":
                
                sp.PlaySEs("s07_09_1");
                sp.PlayVo("496");
                break;
            case "07_09_2R":
                
                // SEをループ再生
                sp.PlaySEs("s07_09_2R");
                if (PauseSwitchScript.LoopCnt ==0)
                {
                    sp.PlayVo("497");
                }

                else if (PauseSwitchScript.LoopCnt ==1)
                {
                    sp.PlayVo("498");
                }
                else if (PauseSwitchScript.LoopCnt ==2)
                {
                    sp.PlayVo("499");
                }
                else
                {
                    sp.PlayVo("500");
                    if(SoundPlayer.Playing != 1){
                        PauseSwitchScript.LoopCnt = 0;
                        obj.GetComponent<CanvasGroup>().alpha = 0.5f;
                        obj.GetComponent<CanvasGroup>().interactable = true;
                    }
                }
                break;
            // This case and "07_09_2R__" reuse the "s07_09_2R" SE with a single step: LoopCnt 0
            // plays the first voice, and any other value plays the closing one.
            case "07_09_2R_":
                
                sp.PlaySEs("s07_09_2R");
                if (PauseSwitchScript.LoopCnt ==0)
                {
                    sp.PlayVo("501");
                }

                else
                {
                    sp.PlayVo("502");
                    if(SoundPlayer.Playing != 1){
                        PauseSwitchScript.LoopCnt = 0;
                        obj.GetComponent<CanvasGroup>().alpha = 0.5f;
                        obj.GetComponent<CanvasGroup>().interactable = true;
                    }
                }
                break;
            case "07_09_2R__":
                
                sp.PlaySEs("s07_09_2R");
                if (PauseSwitchScript.LoopCnt ==0)
                {
                    sp.PlayVo("503");
                }

                else
                {
                    sp.PlayVo("504");
                    if(SoundPlayer.Playing != 1){
                        PauseSwitchScript.LoopCnt = 0;
                        obj.GetComponent<CanvasGroup>().alpha = 0.5f;
                        obj.GetComponent<CanvasGroup>().interactable = true;
                    }
                }
                break;
            case "07_10":
                
                sp.PlaySEs("s07_10");
                sp.PlayVo("505");
                break;
            case "07_11":

                sp.PlaySEs("s07_11");
                sp.PlayVo("506");
                break;
            // An unlisted clip plays nothing, but the chapter, voice sheet and on-screen text set
            // above stay changed.
            default:
                return;
        }
    }
}
