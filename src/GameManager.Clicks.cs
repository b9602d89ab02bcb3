/*
 * Click callbacks for the game scene of the partial GameManager: the dialogue sprite and its
 * footer, the help panel, furniture that opens and closes, the lock dials, gallery pickups, and
 * the return-to-title and lock-open transitions. Most handlers either play a sound effect and pass
 * a number with "Common" to GCtalkingframemanager.StartTalkingSolo, or, once a puzzle flag is set,
 * swap a sprite between open and closed and write the opposite action into the paired
 * GameButtonManager's strArgument. Every handler that destroys an object also sets its field to
 * null, so later null checks and lazy creation treat it as gone. Gallery pickups run in order: an
 * opening handler spawns the item while its PlayerPrefs key is 0, galleryZm builds the pickup
 * popup, and galleryGet removes the item and stores the key as 1.
 */
using UnityEngine;
using System.Collections;

public partial class GameManager : MonoBehaviour {
    /// <summary>
    /// Moves the dialogue on. argumentArr[0] must parse as an int, or int.Parse throws. Type 1
    /// closes the dialogue and reads nothing more, so its array may hold a single element. Any
    /// other type needs argumentArr[1], which names the sprite to show.
    /// </summary>
    public void baseSerifProgress(string[] argumentArr)
    {
        int iSerifType = int.Parse(argumentArr[0]);
        if (iSerifType == 1)
        {
            // Closing path: hide the speaker, destroy the dialogue sprite and bring back the
            // normal footer.
            goTalkPerson.SetActive(false);

            if (GameinfoScript.challengeStageNum == 1 &&
                !bFirstHelpFlg)
            {
                // The flag is set before showHelp runs, so on stage 1 this branch is taken at most
                // once, even if showHelp returns early on its own guard.
                bFirstHelpFlg = true;
                showHelp(1);
            }
            else { setFotterButton(); }
            // Nulling goSerif after Destroy makes the next callSerif build a new prefab. That is
            // the only place where the stage-dependent prefab choice happens.
            Destroy(goSerif);
            goSerif = null;
            goSerifFotter.SetActive(false);
            Resources.UnloadUnusedAssets();

            goFooter.SetActive(true);
        }
        else {
            // Opening or advancing path: the normal footer is hidden while the dialogue footer is
            // shown.
            goFooter.SetActive(false);
            string strSerifName = argumentArr[1];

            // The dialogue footer is built once and its child objects are cached. Later calls only
            // reactivate it, because the closing path hides it rather than destroying it.
            if (goSerifFotter == null)
            {
                goSerifFotter = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                    "Prefabs/GameSecne/FooterSerif", goUIPanel.transform);

                goSerifFotterBtn = goSerifFotter.transform.FindChild("FooterBtn").gameObject;
                gbmSerifFotter = (GameButtonManager)goSerifFotterBtn.GetComponent("GameButtonManager");
                goDummyCollider = goSerifFotter.transform.FindChild("dummyCollider").gameObject;
            }
            else { goSerifFotter.SetActive(true); }

            // The footer button's intArgument goes up by one on every non-closing call, so it
            // counts how many dialogue steps have been shown since the footer was first built.
            gbmSerifFotter.intArgument++;
            callSerif(strSerifName, "Serif");
            setFotterButtonForZoom("Item1", 1);
        }
    }
    /// <summary>
    /// Shows the dialogue sprite named fileName. A prefab is created only when goSerif is null.
    /// Otherwise the existing object is reactivated and only its sprite changes, so a new
    /// loadPrefab or stage has no effect until goSerif has been destroyed.
    /// </summary>
    public void callSerif(string fileName, string loadPrefab)
    {
        if (goSerif == null)
        {
            //第四面以降はセリフに「身」がつく
            if (GameinfoScript.challengeStageNum >= 4 &&
               GameinfoScript.challengeStageNum <= 6)
            {
                // Only the name "Serif" is swapped. Any other loadPrefab loads as given. Example:
                // on stage 5 "Serif" loads "Prefabs/GameSecne/Serif2".
                if (loadPrefab == "Serif") { loadPrefab = "Serif2"; }
                goSerif = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                    "Prefabs/GameSecne/" + loadPrefab, goUIPanel.transform);
                uisSerif = (UISprite)goSerif.GetComponent("UISprite");
            }
            else if (GameinfoScript.challengeStageNum == 7)
            {
                // On stage 7 "Serif" becomes "Serif3". All other stages keep the name unchanged in
                // the final else.
                if (loadPrefab == "Serif") { loadPrefab = "Serif3"; }
                goSerif = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                    "Prefabs/GameSecne/" + loadPrefab, goUIPanel.transform);
                uisSerif = (UISprite)goSerif.GetComponent("UISprite");
            }
            else
            {
                goSerif = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                "Prefabs/GameSecne/" + loadPrefab, goUIPanel.transform);
                uisSerif = (UISprite)goSerif.GetComponent("UISprite");
            }
        }
        else { goSerif.SetActive(true); }

        // uisSerif is cached together with goSerif, so it still points at the reused object's
        // sprite when goSerif is only reactivated.
        uisSerif.spriteName = fileName;
    }

    /// <summary>
    /// Steps through the help pages. The method does nothing while zoomed, while a talk is running,
    /// or while bMoveOKFlg is false. itapCnt counts taps and is shared with closeHelp, which resets
    /// it.
    /// </summary>
    public void showHelp(int type)
    {
        if (bZoomFlg ||
                GCtalkingframemanager.SetGetTalkFlg ||
                bMoveOKFlg == false) { return; }

        //操作説明
        Vector3 vecScale;
        // The scale only matters on the first tap, when the panel is created. Type 1 uses full
        // size and every other type uses 0.78.
        if (type == 1) { vecScale = new Vector3(1.0f, 1.0f, 1.0f); }
        else { vecScale = new Vector3(0.78f, 0.78f, 0.78f); }

        // Trace: tap 1 creates HelpPanelTop at the origin. Taps 2 and 3 set "Top_Help2" and
        // "Top_Help3". Tap 4 sets "Top_Help4" and then closes the panel at once, which sets
        // itapCnt back to 0 for the next cycle.
        itapCnt++;
        if (itapCnt == 1)
        {
            //このsetActiveだと座標が戻らないので張り替えます
            resHelpPanel = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/HelpPanelTop",
                                                                        goUIPanel.transform,
                                                                        vecScale,
                                                                        new Vector3(0.0f, 0.0f, 0.0f));
        }
        else if (itapCnt >= 2)
        {
            // resHelpPanel was created on the first tap of this cycle, because itapCnt only
            // reaches 2 after tap 1.
            UISprite uisHelpPanel = (UISprite)resHelpPanel.GetComponent("UISprite");
            uisHelpPanel.spriteName = "Top_Help" + itapCnt.ToString();
            if (itapCnt == 4) { closeHelp(); }
        }
    }

    /// <summary>
    /// Ends a help cycle. Resetting itapCnt lets the next showHelp call build a new panel instead
    /// of changing the sprite of a destroyed one.
    /// </summary>
    public void closeHelp()
    {
        itapCnt = 0;
        AudioMng.instance.playSE("asCancelSE");
        Destroy(resHelpPanel);
        resHelpPanel = null;
        // The panel has just been destroyed, so its assets can be released here.
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Toggles the bed cover between actType "Close" and "Open". Any other value only plays the
    /// sound.
    /// </summary>
    public void baseBedClick(string actType)
    {
        AudioMng.instance.playSE("asClothSE");

        if (actType == "Close")
        {
            uisZmBedCover.spriteName = "bg1_ZmBed_Close";
            // After each click the button is given the opposite action, so the pair alternates.
            gbmZmBedCover.strArgument = "Open";

            //mascotがゲット状態だった場合消す
            if(goGalleryZmItem) {
                // goGalleryZmItem is shared with the post and refrigerator handlers. Whichever of
                // them closed last removes the item.
                Destroy(goGalleryZmItem);
                goGalleryZmItem = null;
            }
        }
        else if (actType == "Open")
        {
            uisZmBedCover.spriteName = "bg1_ZmBed_Open";
            gbmZmBedCover.strArgument = "Close";

            //もしギャラリー未ゲットだったら表示する
            if (PlayerPrefs.GetInt("iGalleryNo04") == 0)
            {
                // The literal 04 is the int 4, so the path ends in "Gallery4" while the key
                // checked above is "iGalleryNo04". galleryGet builds that same key with the "00"
                // format.
                goGalleryZmItem = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                            "Prefabs/GameSecne/GalleryObj/Gallery" + 04,
                            goUIPanel.transform);
            }
        }
    }

    public void baseUnderBedClick()
    {
        GCtalkingframemanager.StartTalkingSolo(0, "Common");
    }

    /// <summary>
    /// The picture opens and closes only after bLuluWallOpenFlg is set. Before that, a click plays
    /// a sound and starts a talk.
    /// </summary>
    public void baseLuluPicClick(string actType)
    {
        if (bLuluWallOpenFlg == true)
        {
            AudioMng.instance.playSE("asBoxOpenSE");

            if (actType == "Open")
            {
                uisZmLuluPic.spriteName = "bg1_ZmLuluWall_CampusOpen";
                gbmZmLuluPic.strArgument = "Close";
            }
            else
            {
                uisZmLuluPic.spriteName = "bg1_ZmLuluWall_CampusClose";
                gbmZmLuluPic.strArgument = "Open";
            }
        }
        else
        {
            AudioMng.instance.playSE("asFrameSE");
            GCtalkingframemanager.StartTalkingSolo(5, "Common");
        }
    }

    /// <summary>
    /// Unlike the sprite toggles, the desk keeps its open state in bDeskOpenFlg and ignores any
    /// argument, so each click reverses the previous one.
    /// </summary>
    public void baseDeskClick()
    {
        //ロックされてたらしゃべらせる
        if (bDeskLockReleaseFlg == false)
        {
            AudioMng.instance.playSE("asWoodSE");
            GCtalkingframemanager.StartTalkingSolo(3, "Common");
        }
        //ロックされてなかったら開く（開いた状態だったら閉じる
        else { AudioMng.instance.playSE("asShelfOpenSE");

            if (bDeskOpenFlg == true)
            {
                // The pull-out object and the flag change together, so bDeskOpenFlg always matches
                // whether goZmDeskPullOut is active.
                goZmDeskPullOut.SetActive(false);
                bDeskOpenFlg = false;
            }
            else {
                goZmDeskPullOut.SetActive(true);
                bDeskOpenFlg = true;
            }
        }
    }

    public void baseLoloPicClick()
    {
        // Which talk runs depends only on bButteflySetFlg.
        if (bButteflySetFlg == true)
        {

            GCtalkingframemanager.StartTalkingSolo(7, "Common");
        }
        else {
            GCtalkingframemanager.StartTalkingSolo(6, "Common");
        }
    }

    public void baseWindowClick()
    {
        AudioMng.instance.playSE("asButtonSE");
        GCtalkingframemanager.StartTalkingSolo(12, "Common");
    }

    /// <summary>
    /// The talk shown depends on bMirrorShineFlg, which baseWallClick also reads.
    /// </summary>
    public void baseGreenObjClick()
    {
        AudioMng.instance.playSE("asButtonSE");

        if (bMirrorShineFlg == false)
        {
            GCtalkingframemanager.StartTalkingSolo(13, "Common");
        }
        else { GCtalkingframemanager.StartTalkingSolo(14, "Common"); }
    }

    /// <summary>
    /// While bBoxOpenFlg is false the box only answers with a talk. After that, actType picks the
    /// open or closed sprite.
    /// </summary>
    public void baseBoxClick(string actType)
    {
        if (bBoxOpenFlg == false)
        {
            AudioMng.instance.playSE("asWoodSE");
            GCtalkingframemanager.StartTalkingSolo(8, "Common");
        }
        else
        {
            if (actType == "Open")
            {
                AudioMng.instance.playSE("asBoxOpenSE");
                uisZmBoxBg2.spriteName = "bg2_ZmBox_Open";
                gbmZmBoxBg2.strArgument = "Close";

                // The four shape objects sit on the closed lid. Each is checked on its own because
                // any of them may not exist yet or may already be destroyed.
                if (goCircleOnBox) { goCircleOnBox.SetActive(false); }
                if (goSquareOnBox) { goSquareOnBox.SetActive(false); }
                if (goTriangleOnBox) { goTriangleOnBox.SetActive(false); }
                if (goGreenOnBox) { goGreenOnBox.SetActive(false); }
            }
            else
            {
                AudioMng.instance.playSE("asBoxOpenSE");
                uisZmBoxBg2.spriteName = "bg2_ZmBox_Close";
                gbmZmBoxBg2.strArgument = "Open";

                //開いた状態で戻って来たらアイテムは箱の中
                //開けていない状態ならイベント時に上に表示する
                if (bBoxOpenFlg == true)
                {
                    if (goCircleOnBox) { goCircleOnBox.SetActive(true); }
                    if (goSquareOnBox) { goSquareOnBox.SetActive(true); }
                    if (goTriangleOnBox) { goTriangleOnBox.SetActive(true); }
                    if (goGreenOnBox) { goGreenOnBox.SetActive(true); }
                }
            }
        }
    }

    /// <summary>
    /// A click does something only while bFloorOpenFlg is false. After that the handler is silent.
    /// </summary>
    public void baseFloorClick()
    {
        if (bFloorOpenFlg == false)
        {
            AudioMng.instance.playSE("asWoodSE");
            GCtalkingframemanager.StartTalkingSolo(15, "Common");
        }
    }

    /// <summary>
    /// Toggles the curtain. Opening spawns gallery item 13 into goGalleryItem, the field for items
    /// not inside a zoom view, and closing removes it.
    /// </summary>
    public void curtainClick(string actType)
    {
        if (actType == "Open")
        {
            AudioMng.instance.playSE("asCartainSE");
            uisCurtain.spriteName = "";
            gbmCurtain.strArgument = "Close";

            //もしギャラリー未ゲットだったら表示する
            if (PlayerPrefs.GetInt("iGalleryNo13") == 0)
            {
                // "Gallery" + 13 gives "Gallery13", matching the key "iGalleryNo13" read just
                // above.
                goGalleryItem = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                            "Prefabs/GameSecne/GalleryObj/Gallery" + 13,
                            goUIPanel.transform);
            }
        }
        else
        {
            AudioMng.instance.playSE("asCartainSE");
            uisCurtain.spriteName = "bg3_Cartain";
            gbmCurtain.strArgument = "Open";

            //mascotがゲット状態だった場合消す
            if (goGalleryItem)
            {
                Destroy(goGalleryItem);
                goGalleryItem = null;
            }
        }
    }

    public void view3DoorClick()
    {
        AudioMng.instance.playSE("asDoorLockSE");
    }

    public void basePictureBg3Click()
    {
        GCtalkingframemanager.StartTalkingSolo(18, "Common");
    }

    public void baseRedRockBg3Click()
    {
        AudioMng.instance.playSE("asMetalSE");
        GCtalkingframemanager.StartTalkingSolo(19, "Common");
    }

    public void baseBlueRockBg3Click()
    {
        AudioMng.instance.playSE("asMetalSE");
        GCtalkingframemanager.StartTalkingSolo(20, "Common");
    }

    public void baseOrgoruClick()
    {
        AudioMng.instance.playSE("asButtonSE");
        GCtalkingframemanager.StartTalkingSolo(22, "Common");
    }

    public void baseScoopClick()
    {
        GCtalkingframemanager.StartTalkingSolo(25, "Common");
    }

    public void baseShelfClick()
    {
        AudioMng.instance.playSE("asWoodSE");
        GCtalkingframemanager.StartTalkingSolo(26, "Common");
    }

    public void baseShelfLockClick()
    {
        GCtalkingframemanager.StartTalkingSolo(27, "Common");
    }

    /// <summary>
    /// The upper shelf cover opens and closes only once bShelfLockReleaseFlg is set. While it is
    /// not set, a click does nothing and plays no sound.
    /// </summary>
    public void baseShelfUpperCoverClick(string actType)
    {
        if (bShelfLockReleaseFlg == true)
        {
            AudioMng.instance.playSE("asBoxOpenSE");
            if (actType == "Open")
            {
                uisZmShelfUpperBg4.spriteName = "bg4_ZmShelf_UeOpen";
                gbmZmShelfUpperBg4.strArgument = "Close";
            }
            else
            {
                uisZmShelfUpperBg4.spriteName = "bg4_ZmShelf_Ue";
                gbmZmShelfUpperBg4.strArgument = "Open";
            }
        }
    }

    /// <summary>
    /// The lower cover is gated by its own flag. While it is closed off, it plays the same talk,
    /// 26, as baseShelfClick.
    /// </summary>
    public void baseShelfUnderCoverClick(string actType)
    {
        if (bShelfUnderCoverOpenFlg == true)
        {
            AudioMng.instance.playSE("asBoxOpenSE");
            if (actType == "Open")
            {
                uisZmShelfUnderBg4.spriteName = "bg4_ZmShelf_SitaOpen";
                gbmZmShelfUnderBg4.strArgument = "Close";
            }
            else
            {
                uisZmShelfUnderBg4.spriteName = "bg4_ZmShelf_Sita";
                gbmZmShelfUnderBg4.strArgument = "Open";
            }
        }
        else
        {
            AudioMng.instance.playSE("asWoodSE");
            GCtalkingframemanager.StartTalkingSolo(26, "Common");
        }
    }

    public void baseWallClick()
    {
        if (bMirrorShineFlg == true)
        {
            GCtalkingframemanager.StartTalkingSolo(29, "Common");
        }
        else
        {
            GCtalkingframemanager.StartTalkingSolo(28, "Common");
        }
    }

    public void baseWatchClick()
    {
        // The first talk runs only on stage 1 before item2GetFlg is set. Every other stage, or
        // after the item is taken, gets the second talk.
        if (GameinfoScript.challengeStageNum == 1 &&
            !item2GetFlg) { GCtalkingframemanager.StartTalkingSolo(30, "Common"); }
        else { GCtalkingframemanager.StartTalkingSolo(31, "Common"); }
    }

    public void baseFlowerbedClick()
    {
        GCtalkingframemanager.StartTalkingSolo(44, "Common");
    }

    public void baseLivingDoorClick()
    {
        GCtalkingframemanager.StartTalkingSolo(51, "Common");
        AudioMng.instance.playSE("asDoorLockSE");
    }

    public void baseKumadeClick()
    {
        GCtalkingframemanager.StartTalkingSolo(52, "Common");
    }

    /// <summary>
    /// Opening the blue box hides the four lock digit objects and closing shows them again, so the
    /// digits show only on the closed lid.
    /// </summary>
    public void baseBuleBoxClick(string actType)
    {
        if (bBlueBoxLockReleaseFlg)
        {
            AudioMng.instance.playSE("asBoxOpenSE");
            if (actType == "Open")
            {
                uisZmBlueBoxCover.spriteName = "bg6_ZmBoxOpen";
                gbmZmBlueBoxCover.strArgument = "Close";
                goZmLockNum1.SetActive(false);
                goZmLockNum2.SetActive(false);
                goZmLockNum3.SetActive(false);
                goZmLockNum4.SetActive(false);
            }
            else
            {
                uisZmBlueBoxCover.spriteName = "bg6_ZmBoxClose";
                gbmZmBlueBoxCover.strArgument = "Open";
                goZmLockNum1.SetActive(true);
                goZmLockNum2.SetActive(true);
                goZmLockNum3.SetActive(true);
                goZmLockNum4.SetActive(true);
            }
        }
        else
        {
            AudioMng.instance.playSE("asWoodSE");
            GCtalkingframemanager.StartTalkingSolo(53, "Common");
        }
    }

    public void baseWallPaintClick()
    {
        AudioMng.instance.playSE("asButtonSE");
        GCtalkingframemanager.StartTalkingSolo(56, "Common");
    }

    public void baseBathDoorClick()
    {
        AudioMng.instance.playSE("asDoorLockSE");
        GCtalkingframemanager.StartTalkingSolo(55, "Common");
    }

    /// <summary>
    /// Works only once bFaucetSetFlg is set. bWaterFlg, the goZmWashStandWater object and the water
    /// sound change together, so each click turns on or off all three.
    /// </summary>
    public void baseWashStandClick()
    {
        if (bFaucetSetFlg == true)
        {
            if (bWaterFlg == true)
            {
                //水を止める
                AudioMng.instance.playSE("asHandleSE");
                // Destroying the object and nulling its field lets the next click create a new one
                // under goPanelZoom.
                Destroy(goZmWashStandWater);
                goZmWashStandWater = null;
                bWaterFlg = false;
                AudioMng.instance.stopWater();
            }
            else
            {
                //水を出す
                AudioMng.instance.playSE("asHandleSE");
                bWaterFlg = true;
                goZmWashStandWater = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                    "Prefabs/GameSecne/View7/ZmWashStandWater",
                    goPanelZoom.transform);
                AudioMng.instance.playWater();
            }
        }
        else { GCtalkingframemanager.StartTalkingSolo(57, "Common"); }
    }

    /// <summary>
    /// Each click swaps the planter between "Flower1" and "Flower2" and flips bPlanterMoveFlg to
    /// match. After an even number of clicks it is back where it started.
    /// </summary>
    public void basePlanterClick()
    {
        AudioMng.instance.playSE("asPlantSE");
        if (bPlanterMoveFlg == true)
        {
            bPlanterMoveFlg = false;
            uisZmMovePlanter.spriteName = "bg8_ZmPlanter_Flower1";
        }
        else
        {
            bPlanterMoveFlg = true;
            uisZmMovePlanter.spriteName = "bg8_ZmPlanter_Flower2";
        }
    }

    public void baseOhterPlanterClick()
    {
    }

    public void baseJyoroClick()
    {
        GCtalkingframemanager.StartTalkingSolo(60, "Common");
    }

    /// <summary>
    /// Opening the post spawns gallery item 12 into goGalleryZmItem, the same field the bed and
    /// refrigerator use. Closing destroys whatever that field holds.
    /// </summary>
    public void basePostClick(string actType)
    {
        if (bPostLockReleaseFlg == true)
        {
            if (actType == "Open")
            {
                AudioMng.instance.playSE("asBoxOpenSE");
                uisZmPostCover.spriteName = "bg8_ZmPostOpen";
                gbmZmPostCover.strArgument = "Close";

                //もしギャラリー未ゲットだったら表示する
                if (PlayerPrefs.GetInt("iGalleryNo12") == 0)
                {
                    goGalleryZmItem = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                                "Prefabs/GameSecne/GalleryObj/Gallery" + 12,
                                goUIPanel.transform);
                }
            }
            else
            {
                AudioMng.instance.playSE("asBoxOpenSE");
                uisZmPostCover.spriteName = "bg8_ZmPostClose";
                gbmZmPostCover.strArgument = "Open";

                //mascotがゲット状態だった場合消す
                if(goGalleryZmItem) {
                    Destroy(goGalleryZmItem);
                    goGalleryZmItem = null;
                }
            }
        }
        else
        {
            AudioMng.instance.playSE("asWoodSE");
            GCtalkingframemanager.StartTalkingSolo(61, "Common");
        }
    }

    public void baseRoomDoorClick()
    {
        AudioMng.instance.playSE("asDoorLockSE");
        GCtalkingframemanager.StartTalkingSolo(59, "Common");
    }

    /// <summary>
    /// Once bwasherHandleCompFlg is set, the washer opens and closes by sprite. Before that it
    /// plays the door-lock sound and starts a talk.
    /// </summary>
    public void baseWasherClick(string actType)
    {
        if (bwasherHandleCompFlg == true)
        {
            AudioMng.instance.playSE("asBoxOpenSE");
            if (actType == "Open")
            {
                uisZmWahserCover.spriteName = "bg19_ZmWashOpen";
                gbmZmWahser.strArgument = "Close";
            }
            else
            {
                uisZmWahserCover.spriteName = "bg19_ZmWashClose";
                gbmZmWahser.strArgument = "Open";
            }
        }
        else
        {
            AudioMng.instance.playSE("asDoorLockSE");
            GCtalkingframemanager.StartTalkingSolo(41, "Common");
        }
    }

    public void baseGroundBg9Click()
    {
        AudioMng.instance.playSE("asButtonSE");
        GCtalkingframemanager.StartTalkingSolo(40, "Common");
    }

    /// <summary>
    /// Opening creates the cover prefab under goPanelZoom, and closing destroys it. The gbm
    /// argument is flipped to match in each case.
    /// </summary>
    public void baseRefrigeratorClick(string actType)
    {
        if (bRefrigeratorLockReleaseFlg)
        {
            AudioMng.instance.playSE("asIceBoxOpenSE");
            if (actType == "Open")
            {
                goZmRefrigeratorCover = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                    "Prefabs/GameSecne/View11/RefrigeratorCover",
                    goPanelZoom.transform);
                gbmZmRefrigerator.strArgument = "Close";
                // The lock collider is turned off while the door is open, so clicks reach the
                // opened contents instead of the lock.
                goRefrigeratorLockCollider.SetActive(false);

                //もしギャラリー未ゲットだったら表示する
                if (PlayerPrefs.GetInt("iGalleryNo18") == 0)
                {
                    // Gallery item 18 is spawned only when "iGalleryNo18" is still 0 and is
                    // removed again on close.
                    goGalleryZmItem = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                                "Prefabs/GameSecne/GalleryObj/Gallery" + 18,
                                goUIPanel.transform);
                }
            }
            else
            {
                //mascotがゲット状態だった場合消す
                Destroy(goZmRefrigeratorCover);
                goZmRefrigeratorCover = null;
                if (goGalleryZmItem)
                {
                    Destroy(goGalleryZmItem);
                    goGalleryZmItem = null;
                }

                gbmZmRefrigerator.strArgument = "Open";
                if (!bRefrigeratorLockReleaseFlg)
                { goRefrigeratorLockCollider.SetActive(true); }
            }
        }
        else
        {
            AudioMng.instance.playSE("asWoodSE");
            GCtalkingframemanager.StartTalkingSolo(70, "Common");
        }
    }

    /// <summary>
    /// Starts a talk only while the refrigerator is still locked. After the lock is released,
    /// clicking it does nothing.
    /// </summary>
    public void refrigeratorLockClick()
    {
        if (!bRefrigeratorLockReleaseFlg)
        {
            GCtalkingframemanager.StartTalkingSolo(71, "Common");
        }
    }

    public void baseToasterClick()
    {
        AudioMng.instance.playSE("asButtonSE");
        GCtalkingframemanager.StartTalkingSolo(74, "Common");
    }

    public void baseShelfBg12LockClick()
    {
        if (!bShelfLockBg12ReleaseFlg)
        {
            GCtalkingframemanager.StartTalkingSolo(77, "Common");
        }
    }

    /// <summary>
    /// The upper cover is a separate prefab, created on "Open" and destroyed on any other action.
    /// While the shelf is locked, only a sound plays and no talk starts.
    /// </summary>
    public void baseShelfBg12UpperClick(string actType)
    {
        if (bShelfLockBg12ReleaseFlg)
        {
            AudioMng.instance.playSE("asShelfOpenSE");

            if (actType == "Open")
            {
                goZmShelfBg12UpperCover = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                            "Prefabs/GameSecne/View12/ZmShelfBg12UpperCover",
                            goPanelZoom.transform);
            }
            else
            {
                Destroy(goZmShelfBg12UpperCover);
                goZmShelfBg12UpperCover = null;
            }
        }
        else
        {
            AudioMng.instance.playSE("asWoodSE");
        }
    }

    /// <summary>
    /// Same pattern as the upper cover but with its own flag. A locked lower shelf also starts talk
    /// 76.
    /// </summary>
    public void baseShelfBg12UnderClick(string actType)
    {
        if (bShelfLockBg12UnderReleaseFlg)
        {
            AudioMng.instance.playSE("asShelfOpenSE");
            if (actType == "Open")
            {
                goZmShelfBg12UnderCover = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                            "Prefabs/GameSecne/View12/ZmShelfBg12UnderCover",
                            goPanelZoom.transform);
            }
            else
            {
                Destroy(goZmShelfBg12UnderCover);
                goZmShelfBg12UnderCover = null;
            }
        }
        else
        {
            AudioMng.instance.playSE("asWoodSE");
            GCtalkingframemanager.StartTalkingSolo(76, "Common");
        }
    }

    /// <summary>
    /// The oven has no lock flag, so it always toggles between the open and closed sprites.
    /// </summary>
    public void baseOvenClick(string actType)
    {
        if (actType == "Open")
        {
            AudioMng.instance.playSE("asBoxOpenSE");
            uisZmOvenCover.spriteName = "bg11_ZmOvenOpen";
            gbmZmOven.strArgument = "Close";
        }
        else
        {
            AudioMng.instance.playSE("asBoxOpenSE");
            uisZmOvenCover.spriteName = "bg11_ZmOvenClose";
            gbmZmOven.strArgument = "Open";
        }
    }

    public void konroClick()
    {
        // This is the only handler here that checks bMoveOKFlg, so the stove does not answer while
        // changeLockPanel's flash is running.
        if (!bMoveOKFlg) { return; }

        AudioMng.instance.playSE("asButtonSE");
        GCtalkingframemanager.StartTalkingSolo(73, "Common");
    }

    public void baseBathRoomDoorClick()
    {
        AudioMng.instance.playSE("asDoorLockSE");
        GCtalkingframemanager.StartTalkingSolo(78, "Common");
    }

    public void baseLivingDoorBg14Click()
    {
        AudioMng.instance.playSE("asDoorLockSE");
        GCtalkingframemanager.StartTalkingSolo(79, "Common");
    }

    /// <summary>
    /// Answers only while the box is locked. Once bBoxBg15LockReleaseFlg is set, opening is left to
    /// baseBoxBg15CoverClick.
    /// </summary>
    public void baseBoxBg15Click()
    {
        if (!bBoxBg15LockReleaseFlg)
        {
            AudioMng.instance.playSE("asWoodSE");
            GCtalkingframemanager.StartTalkingSolo(92, "Common");
        }
    }

    public void baseBoxBg15CoverClick(string actType)
    {
        if (bBoxBg15LockReleaseFlg)
        {
            AudioMng.instance.playSE("asBoxOpenSE");
            if (actType == "Open")
            {
                uisZmWindowBoxCover.spriteName = "bg14_ZmWindowOpen";
                gbmZmWindowBoxCover.strArgument = "Close";
                // The lock collider is turned off when the cover first opens, and the close branch
                // does not turn it back on.
                goZmWindowBg15LockCollider.SetActive(false);
            }
            else
            {
                uisZmWindowBoxCover.spriteName = "bg14_ZmWindowClose";
                gbmZmWindowBoxCover.strArgument = "Open";
            }
        }
    }

    public void baseGardenDoorClick()
    {
        GCtalkingframemanager.StartTalkingSolo(93, "Common");
    }

    public void baseGardenDoorBg17Click()
    {
        GCtalkingframemanager.StartTalkingSolo(100, "Common");
    }

    /// <summary>
    /// Opening hides the four colour digits and goZmFireplaceBoxGreen. Closing shows the digits
    /// again but leaves goZmFireplaceBoxGreen hidden.
    /// </summary>
    public void baseFirePlaceBoxClick(string actType)
    {
        if (bFireplaceBoxReleaseFlg)
        {
            if (actType == "Open")
            {
                uisZmFireplaceBoxCover.spriteName = "bg16_ZmBoxOpen";
                gbmZmFireplaceBoxCover.strArgument = "Close";
                goZmLockColorNum1.SetActive(false);
                goZmLockColorNum2.SetActive(false);
                goZmLockColorNum3.SetActive(false);
                goZmLockColorNum4.SetActive(false);
                goZmFireplaceBoxGreen.SetActive(false);
            }
            else
            {
                uisZmFireplaceBoxCover.spriteName = "bg16_ZmBoxClose";
                gbmZmFireplaceBoxCover.strArgument = "Open";
                goZmLockColorNum1.SetActive(true);
                goZmLockColorNum2.SetActive(true);
                goZmLockColorNum3.SetActive(true);
                goZmLockColorNum4.SetActive(true);
            }
        }
        else
        {
            AudioMng.instance.playSE("asWoodSE");
            GCtalkingframemanager.StartTalkingSolo(101, "Common");
        }
    }

    /// <summary>
    /// Turns one lock dial. argumentArr[0] picks dial 1 to 5 and argumentArr[1] gives the
    /// direction. Only "down" changes a digit. Any other direction, or a dial number outside 1 to
    /// 5, just plays the sound.
    /// </summary>
    public void baseInputLockPanel(string[] argumentArr, string strLockWord, string ImgTopName)
    {
        AudioMng.instance.playSE("asSafeButtonSE");
        // Digits run from 0 to iMax. Example: dial 2 at 9 becomes 10, which is above 9, so it
        // wraps to 0, and the sprite becomes ImgTopName followed by "0".
        int iMax = 9;
        int iType = int.Parse(argumentArr[0]);
        string strDirection = argumentArr[1];

        if (strDirection == "down")
        {
            switch (iType)
            {
                case 1:
                    iLockNumber1++;
                    if (iLockNumber1 > iMax) { iLockNumber1 = 0; }
                    // With ImgTopName "Lock_" and a digit of 3, the sprite name would be "Lock_3".
                    // The dial's field and its sprite always change together.
                    uisZmLockNum1.spriteName = ImgTopName + iLockNumber1.ToString();
                    break;
                case 2:
                    iLockNumber2++;
                    if (iLockNumber2 > iMax) { iLockNumber2 = 0; }
                    uisZmLockNum2.spriteName = ImgTopName + iLockNumber2.ToString();
                    break;
                case 3:
                    iLockNumber3++;
                    if (iLockNumber3 > iMax) { iLockNumber3 = 0; }
                    uisZmLockNum3.spriteName = ImgTopName + iLockNumber3.ToString();
                    break;
                case 4:
                    iLockNumber4++;
                    if (iLockNumber4 > iMax) { iLockNumber4 = 0; }
                    uisZmLockNum4.spriteName = ImgTopName + iLockNumber4.ToString();
                    break;
                case 5:
                    iLockNumber5++;
                    if (iLockNumber5 > iMax) { iLockNumber5 = 0; }
                    uisZmLockNum5.spriteName = ImgTopName + iLockNumber5.ToString();
                    break;
            }
        }
    }

    /// <summary>
    /// Opens the pickup popup for gallery number argumentArr[0]. argumentArr[1] is the mode, which
    /// galleryGet later uses to decide which spawned item to remove.
    /// </summary>
    public void galleryZm(string[] argumentArr)
    {
        int iNo = int.Parse(argumentArr[0]);
        string strMode = argumentArr[1];

        AudioMng.instance.playSE("asItemGetSE");

        goGalleryGet = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                "Prefabs/GalleryScene/GalleryGet",
                goUIPanel.transform);

        goGalleryGetButton = goGalleryGet.transform.FindChild("Button").gameObject;
        gbmGalleryGetButton = (GameButtonManager)goGalleryGetButton.GetComponent("GameButtonManager");
        // The popup's Button child only receives the number, not the mode.
        gbmGalleryGetButton.intArgument = iNo;

        goGalleryGetImg = goGalleryGet.transform.FindChild("Img").gameObject;
        uisGalleryGetImg = (UISprite)goGalleryGetImg.GetComponent("UISprite");
        uisGalleryGetImg.spriteName = "CardGallery_" + iNo.ToString();
        gbmGalleryGetImg = (GameButtonManager)goGalleryGetImg.GetComponent("GameButtonManager");
        // The Img child is wired to call galleryGet with the number and the mode. galleryGet reads
        // them back as argumentArr[0] and argumentArr[1].
        gbmGalleryGetImg.functionName = "galleryGet";
        gbmGalleryGetImg.intArgument = iNo;
        gbmGalleryGetImg.strArgument = strMode;
        bcGalleryGetImg = (BoxCollider)goGalleryGetImg.GetComponent("BoxCollider");
        // The collider is enabled so the image can receive the click that triggers galleryGet.
        bcGalleryGetImg.enabled = true;
    }

    /// <summary>
    /// Records a gallery pickup. The mode must be exactly "Nomal" or "Zoom" to remove the matching
    /// item. Any other mode only closes the popup and saves the key.
    /// </summary>
    public void galleryGet(string[] argumentArr)
    {
        int iNo = int.Parse(argumentArr[0]);
        string strMode = argumentArr[1];

        AudioMng.instance.playSE("asItemGetSE");

        //移動できない奴は親が設定されているから消せないので
        //移動できる奴を消す
        if (goGalleryItem && strMode == "Nomal")
        {
            Destroy(goGalleryItem);
            goGalleryItem = null;
        }
        else if (goGalleryZmItem && strMode == "Zoom")
        {
            Destroy(goGalleryZmItem);
            goGalleryZmItem = null;
        }


        //ギャラリー詳細部分消す
        Destroy(goGalleryGet);
        // goGalleryGet is nulled so that delGalleryGetObj or a later galleryZm call starts from an
        // empty field.
        goGalleryGet = null;

        // Format "00" pads to two digits: 4 becomes "iGalleryNo04" and 18 becomes "iGalleryNo18",
        // the same keys the open handlers check. Once the value is 1, the item is no longer
        // spawned.
        PlayerPrefs.SetInt("iGalleryNo" + iNo.ToString("00"), 1);
    }

    /// <summary>
    /// Closes the pickup popup without saving any key, so the item keeps appearing on later
    /// openings.
    /// </summary>
    public void delGalleryGetObj()
    {
        Destroy(goGalleryGet);
        goGalleryGet = null;
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Coroutine, so it must be started with StartCoroutine. It returns at once under the same
    /// guards as showHelp.
    /// </summary>
    public IEnumerator homeMove()
    {
        if (bZoomFlg ||
                GCtalkingframemanager.SetGetTalkFlg ||
                bMoveOKFlg == false) { yield break; }

        AudioMng.instance.playSE("asButtonSE");
        Application.LoadLevel("TopScene");

        // The view cleanup and the asset unload run only after this half-second wait, not at the
        // moment the level load is requested.
        yield return new WaitForSeconds(0.5f);

        view1CommonObjDestroy();
        view2CommonObjDestroy();
        view3CommonObjDestroy();
        view4CommonObjDestroy();
        view5CommonObjDestroy();
        view6CommonObjDestroy();
        view7CommonObjDestroy();

        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Coroutine that plays the lock-open effect. bMoveOKFlg stays false for the whole effect,
    /// which blocks showHelp, homeMove and konroClick until it ends.
    /// </summary>
    public IEnumerator changeLockPanel()
    {
        AudioMng.instance.playSE("asDoorKeyOpentSE");
        bMoveOKFlg = false;
        float fWaitTime = 0.2f;
        goWhite = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/White", goUIPanel.transform);
        UISprite uisWhite = (UISprite)goWhite.GetComponent("UISprite");
        // Depth 3000 keeps the white overlay drawn above the other UI sprites on the panel.
        uisWhite.depth = 3000;

        //ホワイトアウト
        TweenAlpha.Begin(goWhite, fWaitTime, 0.6f);
        yield return new WaitForSeconds(fWaitTime);
        // Fades to alpha 0.6 over 0.2 s and then back to 0 over 0.2 s, so input is blocked for
        // about 0.4 s in total.
        TweenAlpha.Begin(goWhite, fWaitTime, 0.0f);

        yield return new WaitForSeconds(fWaitTime);
        // Movement is allowed again before talk 4 starts. The overlay is destroyed only after
        // that.
        bMoveOKFlg = true;
        GCtalkingframemanager.StartTalkingSolo(4, "Common");
        Destroy(goWhite);
        goWhite = null;
    }
}
