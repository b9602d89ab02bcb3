/*
 * Holds the shared state of the GameManager component as one part of a partial class; nothing here
 * but field declarations. The fields cover progress flags and integer counters, references to
 * scene objects and UI components, and atlas slots. Fields marked NonSerialized are skipped by
 * Unity's serialization and hidden from the Inspector, so each new instance starts from the
 * initializers written here. Unmarked public fields are serialized: values set in the scene or
 * prefab replace their null initializers. Private and protected fields without SerializeField are
 * not serialized either, so they also start from their initializers.
 */
using UnityEngine;
using System;

public partial class GameManager : MonoBehaviour {

	/// <summary>
	/// Null in every new instance until code assigns it; being NonSerialized, it cannot be wired in
	/// the Inspector, so any use before assignment throws a NullReferenceException.
	/// </summary>
	[NonSerialized] public	TalkingFrameManager 	GCtalkingframemanager;

	/// <summary>
	/// Like every bool in this class, these start false. Being NonSerialized, they are not restored
	/// from the scene, so each new instance of the component begins with them false again.
	/// </summary>
	[NonSerialized]	public	bool 					bGarndenOkFlg			=	false;
	[NonSerialized]	public	bool 					bDoorOpenFlg			=	false;
	[NonSerialized]	public	bool 					bEscapeFlg				=	false;

	/// <summary>
	/// Six separate fields rather than an array, so code that checks them all must name each one,
	/// and a seventh needs a new field.
	/// </summary>
	[NonSerialized]	public	bool 					bItemGetFlg1			=	false;
	[NonSerialized]	public	bool 					bItemGetFlg2			=	false;
	[NonSerialized]	public	bool 					bItemGetFlg3			=	false;
	[NonSerialized]	public	bool 					bItemGetFlg4			=	false;
	[NonSerialized]	public	bool 					bItemGetFlg5			=	false;
	[NonSerialized]	public	bool 					bItemGetFlg6			=	false;

	/// <summary>
	/// Starts false and has no link to any other field here; nothing in this declaration changes
	/// it.
	/// </summary>
	[NonSerialized]	public	bool 					bFirstHelpFlg			=	false;

	/// <summary>
	/// Each of these single flags stands alone; none is derived from another, so any code that
	/// needs two of them to agree must set both.
	/// </summary>
	[NonSerialized]	public	bool 					bLockOpenFlg 			=	false;

	[NonSerialized]	public	bool 					bButteflySetFlg			=	false;

	[NonSerialized]	public	bool 					bDeskLockReleaseFlg		=	false;

	[NonSerialized] public	bool 					bDeskOpenFlg			=	false;

	[NonSerialized] public	bool 					bFloorOpenFlg			=	false;

	[NonSerialized] public	bool 					bBoxOpenFlg				=	false;

	/// <summary>
	/// Two separate flags; either may be true without the other, since nothing here ties them
	/// together.
	/// </summary>
	[NonSerialized] public	bool 					bMirrorSetFlg			=	false;
	[NonSerialized] public	bool 					bMirrorShineFlg			=	false;

	/// <summary>
	/// Three independent flags, one per shape, each starting false.
	/// </summary>
	[NonSerialized] public	bool 					bCircleSetFlg			=	false;
	[NonSerialized] public	bool 					bSquareSetFlg			=	false;
	[NonSerialized] public	bool 					bTriangleSetFlg			=	false;

	[NonSerialized] public	bool 					bShelfLockReleaseFlg	=	false;

	[NonSerialized] public	bool 					bShelfUnderCoverOpenFlg	=	false;

	[NonSerialized] public	bool 					bFlowerbedCompFlg		=	false;

	[NonSerialized] public	bool 					bClothDrySetFlg			=	false;

	[NonSerialized] public	bool 					bBlueBoxLockReleaseFlg	=	false;

	/// <summary>
	/// Two separate flags that start false; setting one does not set the other.
	/// </summary>
	[NonSerialized] public	bool 					bFaucetSetFlg			=	false;
	[NonSerialized] public	bool 					bWaterFlg				=	false;

	[NonSerialized] public	bool 					bPostLockReleaseFlg		=	false;

	[NonSerialized] public	bool 					bPlanterMoveFlg			=	false;

	[NonSerialized] public	bool 					bHoleBg9Flg				=	false;

	[NonSerialized] public	bool 					bRefrigeratorLockReleaseFlg	=	false;

	/// <summary>
	/// Two flags for the same shelf group, kept apart so each can change on its own.
	/// </summary>
	[NonSerialized] public	bool 					bShelfLockBg12ReleaseFlg		=	false;
	[NonSerialized] public	bool 					bShelfLockBg12UnderReleaseFlg	=	false;

	[NonSerialized] public	bool 					bBathRoomReleaseFlg		=	false;

	/// <summary>
	/// Three separate door-related flags; each keeps its own value, with no shared state between
	/// them.
	/// </summary>
	[NonSerialized] public	bool 					bGardenDoorReleaseFlg	=	false;
	[NonSerialized] public	bool 					bLivingDoorReleaseFlg	=	false;

	[NonSerialized] public	bool 					bBoxBg15LockReleaseFlg	=	false;

	[NonSerialized] public	bool 					bGardenDoorBg17ReleaseFlg	=	false;

	[NonSerialized] public	bool 					bFireplaceBoxReleaseFlg	=	false;

	/// <summary>
	/// A completion flag next to two counters that start at 0. They are plain ints with no bounds
	/// here, so any value, including a negative one, can be stored.
	/// </summary>
	[NonSerialized] public	bool 					bwasherHandleCompFlg	=	false;
	[NonSerialized] public	int 					iWaherHandle1RotaionNum	=	0;
	[NonSerialized] public	int 					iWaherHandle2RotaionNum	=	0;

	/// <summary>
	/// An int rather than a bool, so it can hold more than two states; it starts at 0.
	/// </summary>
	[NonSerialized] public	int						clearFlg				=	0;

	/// <summary>
	/// Starts false and, being NonSerialized, is false again in any fresh instance.
	/// </summary>
	[NonSerialized]	public	bool					bStageClearFlg			=	false;

	/// <summary>
	/// Starts false; it is a separate flag from the lock and release flags above.
	/// </summary>
	[NonSerialized]	public	bool					keyFlg					=	false;


	/// <summary>
	/// The gallery group keeps the object, its button and the button's GameButtonManager as three
	/// fields. They are assigned independently, so nothing here guarantees they refer to the same
	/// hierarchy.
	/// </summary>
	[NonSerialized]	public	GameObject				goGalleryGet;
	[NonSerialized]	public	GameObject				goGalleryGetButton;
	[NonSerialized]	public	GameButtonManager		gbmGalleryGetButton;

	/// <summary>
	/// Image group: object, sprite, button manager and collider, each null until assigned.
	/// </summary>
	[NonSerialized] public	GameObject				goGalleryGetImg;
	[NonSerialized] public	UISprite				uisGalleryGetImg;
	[NonSerialized]	public	GameButtonManager		gbmGalleryGetImg;
	[NonSerialized]	public	BoxCollider				bcGalleryGetImg;

	/// <summary>
	/// Text object and its sprite, both null at start.
	/// </summary>
	[NonSerialized] public	GameObject				goGalleryGetText;
	[NonSerialized] public	UISprite				uisGalleryGetText;

	/// <summary>
	/// Two more gallery references, null until assigned.
	/// </summary>
	[NonSerialized] public	GameObject				goGalleryItem;
	[NonSerialized] public	GameObject				goGalleryZmItem;

	/// <summary>
	/// Integer stage value starting at 0; no range is enforced here.
	/// </summary>
	[NonSerialized] public	int						iChalengeStage			=	0;

	/// <summary>
	/// goPlace and goUIPanel are serialized public fields, so their values come from the scene or
	/// prefab; if left unassigned there they stay null.
	/// </summary>
	public			GameObject				goPlace					=	null;
	public			GameObject				goUIPanel				=	null;
	/// <summary>
	/// NonSerialized companion of goPlace, starting null and not settable in the Inspector.
	/// </summary>
	[NonSerialized]	public	UISprite				uisPlace				=	null;

	/// <summary>
	/// Both start null and are NonSerialized.
	/// </summary>
	[NonSerialized]	public	GameObject				goRed					=	null;
	[NonSerialized]	public	GameObject				goHeader				=	null;
	/// <summary>
	/// Serialized, unlike the other header fields, so it can be assigned in the Inspector.
	/// </summary>
	public			GameObject				goHeaderItemBox			=	null;

	/// <summary>
	/// Each header button is held as a GameObject plus its sprite, in two fields that start null.
	/// </summary>
	[NonSerialized]	public	GameObject				goHeaderHelpButton		=	null;
	[NonSerialized]	public	UISprite				uisHeaderHelpButton		=	null;

	[NonSerialized]	public	GameObject				goHeaderHintButton		=	null;
	[NonSerialized]	public	UISprite				uisHeaderHintButton		=	null;

	[NonSerialized]	public	GameObject				goHeaderHomeButton		=	null;
	[NonSerialized]	public	UISprite				uisHeaderHomeButton		=	null;

	//-----footer
	public			GameObject				goFooter				=	null;

	/// <summary>
	/// Unlike goFooter above, the footer button fields are NonSerialized. Each button is held as
	/// five separate references: object, collider, GameButtonManager, image object and image
	/// sprite.
	/// </summary>
	[NonSerialized]	public	GameObject				goFooterBtnLeft			=	null;
	[NonSerialized]	public	BoxCollider				bcFooterBtnLeft			=	null;
	[NonSerialized]	public	GameButtonManager		gbmFooterBtnLeft		=	null;
	[NonSerialized]	public	GameObject				goFooterBtnLeftImg		=	null;
	[NonSerialized]	public	UISprite				uisFooterBtnLeftImg		=	null;

	/// <summary>
	/// Same five-field layout as the left button, all null until assigned.
	/// </summary>
	[NonSerialized]	public	GameObject				goFooterBtnRight		=	null;
	[NonSerialized]	public	BoxCollider				bcFooterBtnRight		=	null;
	[NonSerialized]	public	GameButtonManager		gbmFooterBtnRight		=	null;
	[NonSerialized]	public	GameObject				goFooterBtnRightImg		=	null;
	[NonSerialized]	public	UISprite				uisFooterBtnRightImg	=	null;

	/// <summary>
	/// Cancel button: object, collider and button manager, without image fields.
	/// </summary>
	[NonSerialized]	public	GameObject				goCancelBtn				=	null;
	[NonSerialized]	public	BoxCollider				bcCancelBtn				=	null;
	[NonSerialized]	public	GameButtonManager		gbmCancelBtn			=	null;


	//------serifFotter
	[NonSerialized]	public	GameObject				goSerifFotter			=	null;
	/// <summary>
	/// Button object, its sprite and its GameButtonManager, each null at start.
	/// </summary>
	[NonSerialized]	public	GameObject				goSerifFotterBtn		=	null;
	[NonSerialized]	public	UISprite				uisSerifFotterBtn		=	null;
	[NonSerialized]	public	GameButtonManager		gbmSerifFotter			=	null;
	/// <summary>
	/// A separate object field, not tied to the serif footer fields around it.
	/// </summary>
	[NonSerialized]	public	GameObject				goDummyCollider			=	null;
	/// <summary>
	/// Object and sprite pair, both null until assigned.
	/// </summary>
	[NonSerialized]	public	GameObject				goSerif					=	null;
	[NonSerialized]	public	UISprite				uisSerif				=	null;

	/// <summary>
	/// Single NonSerialized reference starting null.
	/// </summary>
	[NonSerialized] public GameObject				goItemChoiceBg			=	null;


	/// <summary>
	/// Nineteen numbered view fields, each null. They are separate from goViewArr below, so filling
	/// the array does not set these fields, and setting these does not fill the array.
	/// </summary>
	[NonSerialized]	public	GameObject				goPanelView1			=	null;
	[NonSerialized]	public	GameObject				goPanelView2			=	null;
	[NonSerialized]	public	GameObject				goPanelView3			=	null;
	[NonSerialized]	public	GameObject				goPanelView4			=	null;
	[NonSerialized]	public	GameObject				goPanelView5			=	null;
	[NonSerialized]	public	GameObject				goPanelView6			=	null;
	[NonSerialized]	public	GameObject				goPanelView7			=	null;
	[NonSerialized]	public	GameObject				goPanelView8			=	null;
	[NonSerialized]	public	GameObject				goPanelView9			=	null;
	[NonSerialized]	public	GameObject				goPanelView10			=	null;
	[NonSerialized]	public	GameObject				goPanelView11			=	null;
	[NonSerialized]	public	GameObject				goPanelView12			=	null;
	[NonSerialized]	public	GameObject				goPanelView13			=	null;
	[NonSerialized]	public	GameObject				goPanelView14			=	null;
	[NonSerialized]	public	GameObject				goPanelView15			=	null;
	[NonSerialized]	public	GameObject				goPanelView16			=	null;
	[NonSerialized]	public	GameObject				goPanelView17			=	null;
	[NonSerialized]	public	GameObject				goPanelView18			=	null;
	[NonSerialized]	public	GameObject				goPanelView19			=	null;

	/// <summary>
	/// Serialized, so it can be set in the Inspector; the zoom fields after it are NonSerialized.
	/// </summary>
	public			GameObject				goPanelZoom				=	null;
	[NonSerialized]	public	GameObject				goZoomBg				=	null;
	[NonSerialized]	public	UISprite				uisZoomBg				=	null;

	/// <summary>
	/// Null at start, like every NonSerialized object field here.
	/// </summary>
	[NonSerialized]	public	GameObject				goZoomBgItem			=	null;

	/// <summary>
	/// Starts null rather than empty, so reading its Length or indexing it before an array is
	/// assigned throws.
	/// </summary>
	[NonSerialized]	public	GameObject[]			goViewArr				=	null;


	//-----talk
	[NonSerialized]	public	GameObject				goTalkPerson			=	null;
	/// <summary>
	/// Each talk element is an object-and-sprite pair; the two fields are assigned separately.
	/// </summary>
	[NonSerialized]	public	UISprite				uisTalkPerson			=	null;
	[NonSerialized]	public	GameObject				goFace					=	null;
	[NonSerialized]	public	UISprite				uisFace					=	null;

	/// <summary>
	/// Default face object and sprite, plus one more object with no sprite field.
	/// </summary>
	[NonSerialized]	public	GameObject				goFaceDefalut			=	null;
	[NonSerialized]	public	UISprite				uisFaceDefalut			=	null;
	[NonSerialized]	public	GameObject				goEye					=	null;


	//-----item
	[NonSerialized]	public	string					iconSpriteName			=	"";

	/// <summary>
	/// Items 1 to 9 each get the same five fields: flag, object, icon object, icon sprite and icon
	/// GameButtonManager. Adding a tenth item means adding another full group.
	/// </summary>
	[NonSerialized]	public	bool 					item1GetFlg				=	false;
	[NonSerialized]	public	GameObject 				item1Obj 				=	null;
	[NonSerialized]	public	GameObject 				item1IconObj 			= 	null;
	[NonSerialized]	public	UISprite 				uisItem1Icon	 		= 	null;
	[NonSerialized]	public	GameButtonManager 		item1IconGbm 			= 	null;

	/// <summary>
	/// Same layout as item 1.
	/// </summary>
	[NonSerialized]	public	bool 					item2GetFlg				=	false;
	[NonSerialized]	public	GameObject 				item2Obj 				=	null;
	[NonSerialized]	public	GameObject 				item2IconObj 			= 	null;
	[NonSerialized]	public	UISprite 				uisItem2Icon	 		= 	null;
	[NonSerialized]	public	GameButtonManager 		item2IconGbm 			= 	null;

	/// <summary>
	/// Same layout as item 1.
	/// </summary>
	[NonSerialized]	public	bool 					item3GetFlg				=	false;
	[NonSerialized]	public	GameObject 				item3Obj 				=	null;
	[NonSerialized]	public	GameObject 				item3IconObj 			= 	null;
	[NonSerialized]	public	UISprite 				uisItem3Icon	 		= 	null;
	[NonSerialized]	public	GameButtonManager 		item3IconGbm 			= 	null;

	/// <summary>
	/// Same layout as item 1.
	/// </summary>
	[NonSerialized]	public	bool 					item4GetFlg				=	false;
	[NonSerialized]	public	GameObject 				item4Obj 				=	null;
	[NonSerialized]	public	GameObject 				item4IconObj 			= 	null;
	[NonSerialized]	public	UISprite 				uisItem4Icon	 		= 	null;
	[NonSerialized]	public	GameButtonManager 		item4IconGbm 			= 	null;

	/// <summary>
	/// Same layout as item 1.
	/// </summary>
	[NonSerialized]	public	bool 					item5GetFlg				=	false;
	[NonSerialized]	public	GameObject 				item5Obj 				=	null;
	[NonSerialized]	public	GameObject 				item5IconObj 			= 	null;
	[NonSerialized]	public	UISprite 				uisItem5Icon	 		= 	null;
	[NonSerialized]	public	GameButtonManager 		item5IconGbm 			= 	null;

	/// <summary>
	/// Same layout as item 1.
	/// </summary>
	[NonSerialized]	public	bool 					item6GetFlg				=	false;
	[NonSerialized]	public	GameObject 				item6Obj 				=	null;
	[NonSerialized]	public	GameObject 				item6IconObj 			= 	null;
	[NonSerialized]	public	UISprite 				uisItem6Icon	 		= 	null;
	[NonSerialized]	public	GameButtonManager		item6IconGbm 			= 	null;

	/// <summary>
	/// Same layout as item 1.
	/// </summary>
	[NonSerialized]	public	bool 					item7GetFlg				=	false;
	[NonSerialized]	public	GameObject 				item7Obj 				=	null;
	[NonSerialized]	public	GameObject 				item7IconObj 			= 	null;
	[NonSerialized]	public	UISprite 				uisItem7Icon	 		= 	null;
	[NonSerialized]	public	GameButtonManager 		item7IconGbm 			= 	null;

	/// <summary>
	/// Same layout as item 1.
	/// </summary>
	[NonSerialized]	public	bool 					item8GetFlg				=	false;
	[NonSerialized]	public	GameObject 				item8Obj 				=	null;
	[NonSerialized]	public	GameObject 				item8IconObj 			= 	null;
	[NonSerialized]	public	UISprite 				uisItem8Icon	 		= 	null;
	[NonSerialized]	public	GameButtonManager 		item8IconGbm 			= 	null;

	/// <summary>
	/// Last of the nine item groups.
	/// </summary>
	[NonSerialized]	public	bool 					item9GetFlg				=	false;
	[NonSerialized]	public	GameObject 				item9Obj 				=	null;
	[NonSerialized]	public	GameObject 				item9IconObj 			= 	null;
	[NonSerialized]	public	UISprite 				uisItem9Icon	 		= 	null;
	[NonSerialized]	public	GameButtonManager 		item9IconGbm 			= 	null;


	/// <summary>
	/// Nine independent choice flags. Nothing here stops several from being true at once; keeping
	/// at most one set depends on the code that writes them.
	/// </summary>
	[NonSerialized]	public	bool					bItem1ChoiceFlg			=	false;
	[NonSerialized]	public	bool					bItem2ChoiceFlg			=	false;
	[NonSerialized]	public	bool					bItem3ChoiceFlg			=	false;
	[NonSerialized]	public	bool					bItem4ChoiceFlg			=	false;
	[NonSerialized]	public	bool					bItem5ChoiceFlg			=	false;
	[NonSerialized]	public	bool					bItem6ChoiceFlg			=	false;
	[NonSerialized]	public	bool					bItem7ChoiceFlg			=	false;
	[NonSerialized]	public	bool					bItem8ChoiceFlg			=	false;
	[NonSerialized]	public	bool					bItem9ChoiceFlg			=	false;


	/// <summary>
	/// Groups for items 7 to 9: object, image object, sprite and button manager. The matching
	/// fields for items 1 to 6 are declared further down, in the bg19 section.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmItem7				=	null;
	[NonSerialized]	public	GameObject				goZmItem7Img			=	null;
	[NonSerialized]	public	UISprite				uisZmItem7Img			=	null;
	[NonSerialized]	public	GameButtonManager		gbmZmItem7				=	null;

	[NonSerialized]	public	GameObject				goZmItem8				=	null;
	[NonSerialized]	public	GameObject				goZmItem8Img			=	null;
	[NonSerialized]	public	UISprite				uisZmItem8Img			=	null;
	[NonSerialized]	public	GameButtonManager		gbmZmItem8				=	null;

	[NonSerialized]	public	GameObject				goZmItem9				=	null;
	[NonSerialized]	public	GameObject				goZmItem9Img			=	null;
	[NonSerialized]	public	UISprite				uisZmItem9Img			=	null;
	[NonSerialized]	public	GameButtonManager		gbmZmItem9				=	null;

	/// <summary>
	/// Nine serialized GameObject fields, one per item number, that can be assigned in the
	/// Inspector and are otherwise null.
	/// </summary>
	public			GameObject				goZmItem1Atlas			=	null;
	public			GameObject				goZmItem2Atlas			=	null;
	public			GameObject				goZmItem3Atlas			=	null;
	public			GameObject				goZmItem4Atlas			=	null;
	public			GameObject				goZmItem5Atlas			=	null;
	public			GameObject				goZmItem6Atlas			=	null;
	public			GameObject				goZmItem7Atlas			=	null;
	public			GameObject				goZmItem8Atlas			=	null;
	public			GameObject				goZmItem9Atlas			=	null;


	/// <summary>
	/// One arrow object and two TweenPosition components, all null at start.
	/// </summary>
	[NonSerialized]	public	GameObject				goEscapeArrow			=	null;
	[NonSerialized]	public	TweenPosition			TPDoorLeft				=	null;
	[NonSerialized]	public	TweenPosition			TPDoorRight				=	null;


	//------nics
	[NonSerialized]	public	GameObject				goNicsPrefab 			= 	null;
	/// <summary>
	/// The prefab field above and this instance field are separate, so assigning one does not set
	/// the other.
	/// </summary>
	[NonSerialized]	public	GameObject 				goNics 					= 	null;
	[NonSerialized]	public	GameObject				goNicsEye				=	null;
	/// <summary>
	/// Eye object and its sprite animation component, held as two fields.
	/// </summary>
	[NonSerialized]	public	UISpriteAnimation		uisaNicsEye				=	null;
	[NonSerialized]	public	GameButtonManager		gbmNics					=	null;

	/// <summary>
	/// Right and left hand objects, both null at start.
	/// </summary>
	[NonSerialized]	public	GameObject 				goNicsHandRight 		= 	null;
	[NonSerialized]	public	GameObject 				goNicsHandLeft 			= 	null;

	//------evtaria
	[NonSerialized]	public	GameObject				goEvtaRia				=	null;
	/// <summary>
	/// Animation component paired with goEvtaRia above.
	/// </summary>
	[NonSerialized]	public	UISpriteAnimation		uisaEvtaRia				=	null;

	//bg1
	[NonSerialized]	public	GameObject				goZmBed					=	null;
	/// <summary>
	/// Cover and under-bed fields; the cover has a button manager, the under part only a sprite.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmBedCover			=	null;
	[NonSerialized]	public	UISprite				uisZmBedCover			=	null;
	[NonSerialized]	public	GameButtonManager		gbmZmBedCover			=	null;
	[NonSerialized]	public	GameObject				goZmBedUnder			=	null;
	[NonSerialized]	public	UISprite				uisZmBedUnder			=	null;

	/// <summary>
	/// Picture object, sprite and button manager, followed by four screw objects.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmLuluPic				=	null;
	[NonSerialized]	public	UISprite				uisZmLuluPic			=	null;
	[NonSerialized]	public	GameButtonManager		gbmZmLuluPic			=	null;
	[NonSerialized]	public	GameObject				goLuluWallScrew1		=	null;
	[NonSerialized]	public	GameObject				goLuluWallScrew2		=	null;
	[NonSerialized]	public	GameObject				goLuluWallScrew3		=	null;
	[NonSerialized]	public	GameObject				goLuluWallScrew4		=	null;

	/// <summary>
	/// Four screw flags and, below, one wall flag. The wall flag is stored rather than computed
	/// from the four, so it only matches them when the code that writes them keeps them in step.
	/// </summary>
	[NonSerialized]	public	bool					bLuluWallScrew1OpenFlg	=	false;
	[NonSerialized]	public	bool					bLuluWallScrew2OpenFlg	=	false;
	[NonSerialized]	public	bool					bLuluWallScrew3OpenFlg	=	false;
	[NonSerialized]	public	bool					bLuluWallScrew4OpenFlg	=	false;

	[NonSerialized]	public	bool					bLuluWallOpenFlg		=	false;


	//bg2
	[NonSerialized]	public	GameObject				goZmButterfly			=	null;
	/// <summary>
	/// Two picture-related objects kept next to the butterfly object.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmLoloPic				=	null;
	[NonSerialized]	public	GameObject				goLoloPicButterfly		=	null;

	[NonSerialized]	public	GameObject				goZmDesk				=	null;
	/// <summary>
	/// The lock collider is held both as a GameObject and as a BoxCollider, in separate fields
	/// assigned independently.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmDeskLockCollider	=	null;
	[NonSerialized]	public	BoxCollider				bcZmDeskLockCollider	=	null;
	[NonSerialized]	public	GameObject				goZmDeskPullOut			=	null;
	[NonSerialized]	public	UISprite				uisZmDeskPullOut		=	null;
	/// <summary>
	/// Lock object and a window object, both null at start.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmDeskLock			=	null;
	[NonSerialized]	public	GameObject				goZmWindowBg2			=	null;

	/// <summary>
	/// Four separate objects, none tied to the mirror flags.
	/// </summary>
	[NonSerialized]	public	GameObject				goMirrorOnGreenObj		=	null;
	[NonSerialized]	public	GameObject				goShineOnMirror			=	null;
	[NonSerialized]	public	GameObject				goShineOnMirror2		=	null;
	[NonSerialized]	public	GameObject				goSunShine				=	null;

	/// <summary>
	/// Box object, cover object, sprite and button manager.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmBoxBg2				=	null;
	[NonSerialized]	public	GameObject				goZmBoxBg2Cover			=	null;
	[NonSerialized]	public	UISprite				uisZmBoxBg2				=	null;
	[NonSerialized]	public	GameButtonManager		gbmZmBoxBg2				=	null;

	/// <summary>
	/// Each shape has one field for the view and one for the box, and both start null. Showing one
	/// does not affect the other unless code sets both.
	/// </summary>
	[NonSerialized]	public	GameObject				goTriangleOnView		=	null;
	[NonSerialized]	public	GameObject				goSquareOnView			=	null;
	[NonSerialized]	public	GameObject				goCircleOnView			=	null;
	[NonSerialized]	public	GameObject				goGreenOnView			=	null;
	[NonSerialized]	public	GameObject				goMirrorOnView			=	null;
	[NonSerialized]	public	GameObject				goCircleOnBox			=	null;
	[NonSerialized]	public	GameObject				goSquareOnBox			=	null;
	[NonSerialized]	public	GameObject				goTriangleOnBox			=	null;
	[NonSerialized]	public	GameObject				goGreenOnBox			=	null;

	/// <summary>
	/// Floor object, its sprite and a separate open-floor object.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmFloorBg2			=	null;
	[NonSerialized]	public	UISprite				uisZmFloorBg2			=	null;
	[NonSerialized]	public	GameObject				goOpenFloor				=	null;

	//bg3
	[NonSerialized]	public	GameObject				goZmPictureBg3			=	null;

	/// <summary>
	/// Red and blue locks, each with an object and a sprite for the lock and again for its bar.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmDoorLockBg3			=	null;
	[NonSerialized]	public	GameObject				goDoorLockRedBg3		=	null;
	[NonSerialized]	public	GameObject				goDoorLockBlueBg3		=	null;
	[NonSerialized]	public	UISprite				uisDoorLockRedBg3		=	null;
	[NonSerialized]	public	UISprite				uisDoorLockBlueBg3		=	null;
	[NonSerialized]	public	GameObject				goDoorLockBarRedBg3		=	null;
	[NonSerialized]	public	GameObject				goDoorLockBarBlueBg3	=	null;
	[NonSerialized]	public	UISprite				uisDoorLockBarRedBg3	=	null;
	[NonSerialized]	public	UISprite				uisDoorLockBarBlueBg3	=	null;

	/// <summary>
	/// A second red/blue set mirroring the four pairs above; it is a separate set of fields, so
	/// both sets must be updated to keep them alike.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmDoorLockRedBg3		=	null;
	[NonSerialized]	public	GameObject				goZmDoorLockBlueBg3		=	null;
	[NonSerialized]	public	UISprite				uisZmDoorLockRedBg3		=	null;
	[NonSerialized]	public	UISprite				uisZmDoorLockBlueBg3	=	null;
	[NonSerialized]	public	GameObject				goZmDoorLockBarRedBg3	=	null;
	[NonSerialized]	public	GameObject				goZmDoorLockBarBlueBg3	=	null;
	[NonSerialized]	public	UISprite				uisZmDoorLockBarRedBg3	=	null;
	[NonSerialized]	public	UISprite				uisZmDoorLockBarBlueBg3	=	null;
	/// <summary>
	/// Lock object with its collider held as a separate field.
	/// </summary>
	[NonSerialized]	public	GameObject				goDoorLock				=	null;
	[NonSerialized]	public	BoxCollider				bcDoorLock				=	null;

	/// <summary>
	/// Curtain object, sprite and button manager.
	/// </summary>
	[NonSerialized]	public	GameObject				goCurtain				=	null;
	[NonSerialized]	public	UISprite				uisCurtain				=	null;
	[NonSerialized]	public	GameButtonManager		gbmCurtain				=	null;

	/// <summary>
	/// Single collider object, null at start.
	/// </summary>
	[NonSerialized]	public	GameObject				goDoorCollider			=	null;

	//bg4
	[NonSerialized]	public	GameObject				goZmDeskBg4				=	null;

	/// <summary>
	/// Five view objects and the scoop object, plus the scoop flag below, which starts false.
	/// </summary>
	[NonSerialized]	public	GameObject				goScoopOnView			=	null;
	[NonSerialized]	public	GameObject				goOrgoleOnView			=	null;
	[NonSerialized]	public	GameObject				goOrgoleDriverOnView	=	null;
	[NonSerialized]	public	GameObject				goOrugoruBearOnView		=	null;
	[NonSerialized]	public	GameObject				goOrugoruHandleOnView	=	null;
	[NonSerialized]	public	GameObject				goScoop					=	null;
	[NonSerialized]	public	bool					bScoopGetFlg			=	false;

	/// <summary>
	/// Shelf with upper and lower parts, each held as object, sprite and button manager.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmShelfBg4			=	null;
	[NonSerialized]	public	GameObject				goZmShelfUnderBg4		=	null;
	[NonSerialized]	public	UISprite				uisZmShelfUnderBg4		=	null;
	[NonSerialized]	public	GameButtonManager		gbmZmShelfUnderBg4		=	null;
	[NonSerialized]	public	GameObject				goZmShelfUpperBg4		=	null;
	[NonSerialized]	public	UISprite				uisZmShelfUpperBg4		=	null;
	[NonSerialized]	public	GameButtonManager		gbmZmShelfUpperBg4		=	null;

	/// <summary>
	/// Lock object for the shelf group, null at start.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmShelfLockBg4		=	null;

	/// <summary>
	/// Wall object, null at start.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmWallBg4				=	null;

	/// <summary>
	/// Object and its view counterpart, assigned separately.
	/// </summary>
	[NonSerialized]	public	GameObject				goWallPass				=	null;
	[NonSerialized]	public	GameObject				goWallPassOnView		=	null;

	/// <summary>
	/// Clock object, null at start.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmClockBg4			=	null;

	//bg5
	[NonSerialized]	public	GameObject				goZmPole				=	null;

	/// <summary>
	/// Laundry kept in three forms (view, zoomed, zoomed dry), each an object-and-sprite pair.
	/// </summary>
	[NonSerialized]	public	GameObject				goPoleLaundry			=	null;
	[NonSerialized]	public	UISprite				uisPoleLaundry			=	null;
	[NonSerialized]	public	GameObject				goZmPoleLaundry			=	null;
	[NonSerialized]	public	UISprite				uisZmPoleLaundry		=	null;
	[NonSerialized]	public	GameObject				goZmPoleLaundryDry		=	null;
	[NonSerialized]	public	UISprite				uisZmPoleLaundryDry		=	null;

	/// <summary>
	/// Flowerbed object and sprite.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmFlowerbed			=	null;
	[NonSerialized]	public	UISprite				uisZmFlowerbed			=	null;

	/// <summary>
	/// Ground and soil each have a view counterpart; one sprite field serves the ground.
	/// </summary>
	[NonSerialized]	public	GameObject				goGround				=	null;
	[NonSerialized]	public	GameObject				goGroundOnView			=	null;
	[NonSerialized]	public	GameObject				goSoil					=	null;
	[NonSerialized]	public	GameObject				goSoilOnView			=	null;
	[NonSerialized]	public	UISprite				uisGround				=	null;

	/// <summary>
	/// Hole, bud and flower objects with their view counterparts.
	/// </summary>
	[NonSerialized]	public	GameObject				goHole					=	null;
	[NonSerialized]	public	UISprite				uisHole					=	null;
	[NonSerialized]	public	GameObject				goHoleOnView			=	null;
	[NonSerialized]	public	GameObject				goTsubomi				=	null;
	[NonSerialized]	public	GameObject				goFlower				=	null;
	[NonSerialized]	public	GameObject				goFloweOnView			=	null;


	/// <summary>
	/// Each garment has a view pair and a zoomed pair: four fields per garment across four
	/// garments.
	/// </summary>
	[NonSerialized]	public	GameObject				goPoleShirts			=	null;
	[NonSerialized]	public	UISprite				uisPoleShirts			=	null;
	[NonSerialized]	public	GameObject				goZmPoleShirts			=	null;
	[NonSerialized]	public	UISprite				uisZmPoleShirts			=	null;

	[NonSerialized]	public	GameObject				goPoleTShirts			=	null;
	[NonSerialized]	public	UISprite				uisPoleTShirts			=	null;
	[NonSerialized]	public	GameObject				goZmPoleTShirts			=	null;
	[NonSerialized]	public	UISprite				uisZmPoleTShirts		=	null;

	[NonSerialized]	public	GameObject				goPoleSkirt				=	null;
	[NonSerialized]	public	UISprite				uisPoleSkirt			=	null;
	[NonSerialized]	public	GameObject				goZmPoleSkirt			=	null;
	[NonSerialized]	public	UISprite				uisZmPoleSkirt			=	null;

	[NonSerialized]	public	GameObject				goPoleOnepiece			=	null;
	[NonSerialized]	public	UISprite				uisPoleOnepiece			=	null;
	[NonSerialized]	public	GameObject				goZmPoleOnepiece		=	null;
	[NonSerialized]	public	UISprite				uisZmPoleOnepiece		=	null;

	/// <summary>
	/// Single object, null at start.
	/// </summary>
	[NonSerialized]	public	GameObject				goKumade				=	null;

	////bg6


	[NonSerialized]	public	GameObject				goZmBlueBox				=	null;
	/// <summary>
	/// Box with a cover and four separate cover button objects; the four are plain fields, not an
	/// array.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmBlueBoxCover		=	null;
	[NonSerialized]	public	GameObject				goZmBlueBoxCoverBtn1	=	null;
	[NonSerialized]	public	GameObject				goZmBlueBoxCoverBtn2	=	null;
	[NonSerialized]	public	GameObject				goZmBlueBoxCoverBtn3	=	null;
	[NonSerialized]	public	GameObject				goZmBlueBoxCoverBtn4	=	null;
	/// <summary>
	/// Cover sprite and its button manager.
	/// </summary>
	[NonSerialized]	public	UISprite				uisZmBlueBoxCover		=	null;
	[NonSerialized]	public	GameButtonManager		gbmZmBlueBoxCover		=	null;

	/// <summary>
	/// Single object, null at start.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmWallPaint			=	null;

	/// <summary>
	/// Wash stand, handle with its collider, and water object.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmWashStand			=	null;
	[NonSerialized]	public	GameObject				goZmWashStandHandle		=	null;
	[NonSerialized]	public	BoxCollider				bcZmWashStandHandle		=	null;
	[NonSerialized]	public	GameObject				goZmWashStandWater		=	null;

	/// <summary>
	/// Planter object, a separate object, and the movable planter with its sprite and collider.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmPlanter				=	null;
	[NonSerialized]	public	GameObject				goJyoro					=	null;
	[NonSerialized]	public	GameObject				goZmMovePlanter			=	null;
	[NonSerialized]	public	UISprite				uisZmMovePlanter		= 	null;
	[NonSerialized]	public	BoxCollider				bcZmMovePlanter			=	null;

	/// <summary>
	/// Post with cover object, sprite and button manager.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmPost				=	null;
	[NonSerialized]	public	GameObject				goZmPostCover			=	null;
	[NonSerialized]	public	UISprite				uisZmPostCover			=	null;
	[NonSerialized]	public	GameButtonManager 		gbmZmPostCover			=	null;

	/// <summary>
	/// Washer object with collider and button manager, then the cover object and its sprite.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmWahser				=	null;
	[NonSerialized]	public	BoxCollider				bcZmWahser				=	null;
	[NonSerialized]	public	GameButtonManager 		gbmZmWahser				=	null;
	[NonSerialized]	public	GameObject				goZmWasherCover			=	null;
	[NonSerialized]	public	UISprite				uisZmWahserCover		= 	null;

	/// <summary>
	/// Two handle objects to go with the two rotation counters near the top.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmWahserHandle1		=	null;
	[NonSerialized]	public	GameObject				goZmWahserHandle2		=	null;

	/// <summary>
	/// Object and sprite pair.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmWahserLump			=	null;
	[NonSerialized]	public	UISprite				uisZmWahserLump			=	null;

	//bg9
	[NonSerialized]	public	GameObject				goZmGroundBg9			=	null;
	/// <summary>
	/// Ground object and hole sprite, plus a zoomed and an unzoomed hole object.
	/// </summary>
	[NonSerialized]	public	UISprite				uisZmGroundHoleBg9		=	null;
	[NonSerialized]	public	GameObject				goZmGroundHoleBg9		=	null;
	[NonSerialized]	public	GameObject				goGroundHoleBg9			=	null;

	//bg11
	[NonSerialized]	public	GameObject				goZmDeskBg11			=	null;

	/// <summary>
	/// Refrigerator object, lock collider object, button manager, cover and lock.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmRefrigerator		=	null;
	[NonSerialized]	public	GameObject				goRefrigeratorLockCollider	=	null;
	[NonSerialized]	public	GameButtonManager 		gbmZmRefrigerator		=	null;
	[NonSerialized]	public	GameObject				goZmRefrigeratorCover	=	null;
	[NonSerialized]	public	GameObject				goZmRefrigeratorLock	=	null;

	/// <summary>
	/// Shelf group with upper cover, lock, collider (object and BoxCollider), pull-outs and under
	/// cover, kept as separate fields.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmShelfBg12			=	null;
	[NonSerialized]	public	UISprite				uisZmShelfBg12			=	null;
	[NonSerialized]	public	GameObject				goZmShelfBg12UpperCover	=	null;
	[NonSerialized]	public	GameObject				goZmShelfBg12Lock		=	null;
	[NonSerialized]	public	GameObject				goZmShelfBg12Collider	=	null;
	[NonSerialized]	public	BoxCollider				bcZmShelfBg12Collider	=	null;
	[NonSerialized]	public	GameObject				goZmShelfBg12PullOut	=	null;
	[NonSerialized]	public	UISprite				uisZmShelfBg12PullOut	=	null;
	[NonSerialized]	public	GameObject				goZmShelfBg12UpperCollider	=	null;
	[NonSerialized]	public	UISprite				uisZmShelfBg12UpperCollider	=	null;
	[NonSerialized]	public	GameObject				goZmShelfBg12UnderCover	=	null;
	[NonSerialized]	public	GameObject				goZmShelfBg12UnderPullOut	=	null;
	[NonSerialized]	public	UISprite				uisZmShelfBg12UnderPullOut	=	null;

	/// <summary>
	/// Oven object, button manager, cover object and cover sprite.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmOven				=	null;
	[NonSerialized]	public	GameButtonManager		gbmZmOven				=	null;
	[NonSerialized]	public	GameObject				goZmOvenCover			=	null;
	[NonSerialized]	public	UISprite				uisZmOvenCover			=	null;


	//bg16
	[NonSerialized]	public	GameObject				goZmBathtub				=	null;

	//bg15
	[NonSerialized]	public	GameObject				goZmWindowBg15			=	null;
	/// <summary>
	/// Window cover with its lock collider object, sprite and button manager, then floor, box lock
	/// with its BoxCollider, and hook.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmWindowBoxCover		=	null;
	[NonSerialized]	public	GameObject				goZmWindowBg15LockCollider	=	null;
	[NonSerialized]	public	UISprite				uisZmWindowBoxCover		=	null;
	[NonSerialized]	public	GameButtonManager 		gbmZmWindowBoxCover		=	null;
	[NonSerialized]	public	GameObject				goZmFloorBg15			=	null;
	[NonSerialized]	public	GameObject				goZmBoxBg15Lock			=	null;
	[NonSerialized]	public	BoxCollider				bcZmBoxBg15Lock			=	null;
	[NonSerialized]	public	GameObject				goZmHook				=	null;

	/// <summary>
	/// Fireplace box, cover object, sprite, button manager and an extra object.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmFireplaceBox		=	null;
	[NonSerialized]	public	GameObject				goZmFireplaceBoxCover	=	null;
	[NonSerialized]	public	UISprite				uisZmFireplaceBoxCover	=	null;
	[NonSerialized]	public	GameButtonManager 		gbmZmFireplaceBoxCover	=	null;
	[NonSerialized]	public	GameObject				goZmFireplaceBoxGreen	=	null;

	/// <summary>
	/// Sofa object, then cushion object, sprite and button manager.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmSofa				=	null;
	[NonSerialized]	public	GameObject				goZmCusion				=	null;
	[NonSerialized]	public	UISprite				uisZmCusion				=	null;
	[NonSerialized]	public	GameButtonManager 		gbmZmCusion				=	null;

	/// <summary>
	/// Single object, null at start.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmCarpet				=	null;

	////bg19
	[NonSerialized]	public	GameObject				goZmTresureBox			=	null;
	/// <summary>
	/// Box, cover and wall objects for this section.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmTresureBoxCover		=	null;
	[NonSerialized]	public	GameObject				goZmWallBg19			=	null;
	/// <summary>
	/// Four lock values starting at 0; no range is enforced here.
	/// </summary>
	[NonSerialized]	public	int						iLockNumberColor1		=	0;
	[NonSerialized]	public	int						iLockNumberColor2		=	0;
	[NonSerialized]	public	int						iLockNumberColor3		=	0;
	[NonSerialized]	public	int						iLockNumberColor4		=	0;

	/// <summary>
	/// One object and one sprite per lock value, four of each, declared as separate fields.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmLockColorNum1		=	null;
	[NonSerialized]	public	GameObject				goZmLockColorNum2		=	null;
	[NonSerialized]	public	GameObject				goZmLockColorNum3		=	null;
	[NonSerialized]	public	GameObject				goZmLockColorNum4		=	null;
	[NonSerialized]	public	UISprite				uisZmLockColorNum1		=	null;
	[NonSerialized]	public	UISprite				uisZmLockColorNum2		=	null;
	[NonSerialized]	public	UISprite				uisZmLockColorNum3		=	null;
	[NonSerialized]	public	UISprite				uisZmLockColorNum4		=	null;
	/// <summary>
	/// Panel objects, a button manager and a sprite for this section.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmPanelNUmber			=	null;
	[NonSerialized]	public	GameObject				goZmPanelImg			=	null;
	[NonSerialized]	public	GameButtonManager		gbmSafe					=	null;
	[NonSerialized]	public	UISprite 				uisPanel 				=	null;

	/// <summary>
	/// Starts false; separate from the other open and release flags.
	/// </summary>
	[NonSerialized]	public	bool					safeDoorOpenFlg			=	false;

	/// <summary>
	/// Items 1 to 6 each get an object, a button manager and an image object/sprite pair. Items 7
	/// to 9 have the same kind of fields near the top.
	/// </summary>
	[NonSerialized]	public	GameObject				goZmItem1				=	null;
	[NonSerialized]	public	GameObject				goZmItem2				=	null;
	[NonSerialized]	public	GameObject				goZmItem3				=	null;
	[NonSerialized]	public	GameObject				goZmItem4				=	null;
	[NonSerialized]	public	GameObject				goZmItem5				=	null;
	[NonSerialized]	public	GameObject				goZmItem6				=	null;

	[NonSerialized]	public	GameButtonManager		gbmZmItem1				=	null;
	[NonSerialized]	public	GameButtonManager		gbmZmItem2				=	null;
	[NonSerialized]	public	GameButtonManager		gbmZmItem3				=	null;
	[NonSerialized]	public	GameButtonManager		gbmZmItem4				=	null;
	[NonSerialized]	public	GameButtonManager		gbmZmItem5				=	null;
	[NonSerialized]	public	GameButtonManager		gbmZmItem6				=	null;

	[NonSerialized]	public	GameObject				goZmItem1Img			=	null;
	[NonSerialized]	public	UISprite				uisZmItem1Img			=	null;
	[NonSerialized]	public	GameObject				goZmItem2Img			=	null;
	[NonSerialized]	public	UISprite				uisZmItem2Img			=	null;
	[NonSerialized]	public	GameObject				goZmItem3Img			=	null;
	[NonSerialized]	public	UISprite				uisZmItem3Img			=	null;
	[NonSerialized]	public	GameObject				goZmItem4Img			=	null;
	[NonSerialized]	public	UISprite				uisZmItem4Img			=	null;
	[NonSerialized]	public	GameObject				goZmItem5Img			=	null;
	[NonSerialized]	public	UISprite				uisZmItem5Img			=	null;
	[NonSerialized]	public	GameObject				goZmItem6Img			=	null;
	[NonSerialized]	public	UISprite				uisZmItem6Img			=	null;

	/// <summary>
	/// Two serialized atlas objects that can be assigned in the Inspector.
	/// </summary>
	public GameObject			goZmItemAtlas			=	null;
	public GameObject			goHintAtlas				=	null;


	/// <summary>
	/// Left lock: view and zoomed objects, four int values starting at 0, and four object/sprite
	/// pairs.
	/// </summary>
	[NonSerialized]	public	GameObject				goLeftLock				=	null;
	[NonSerialized]	public	GameObject				goZmLeftLock			=	null;

	[NonSerialized]	public	int						iLockNumberLeft1		=	0;
	[NonSerialized]	public	int						iLockNumberLeft2		=	0;
	[NonSerialized]	public	int						iLockNumberLeft3		=	0;
	[NonSerialized]	public	int						iLockNumberLeft4		=	0;

	[NonSerialized]	public	GameObject				goZmLockNumLeft1		=	null;
	[NonSerialized]	public	GameObject				goZmLockNumLeft2		=	null;
	[NonSerialized]	public	GameObject				goZmLockNumLeft3		=	null;
	[NonSerialized]	public	GameObject				goZmLockNumLeft4		=	null;
	[NonSerialized]	public	UISprite				uisZmLockNumLeft1		=	null;
	[NonSerialized]	public	UISprite				uisZmLockNumLeft2		=	null;
	[NonSerialized]	public	UISprite				uisZmLockNumLeft3		=	null;
	[NonSerialized]	public	UISprite				uisZmLockNumLeft4		=	null;


	/// <summary>
	/// Right lock holds five values and five object/sprite pairs, one more than the left lock's
	/// four.
	/// </summary>
	[NonSerialized]	public	GameObject				goRightLock				=	null;
	[NonSerialized]	public	GameObject				goZmRightLock			=	null;

	[NonSerialized]	public	int						iLockNumber1			=	0;
	[NonSerialized]	public	int						iLockNumber2			=	0;
	[NonSerialized]	public	int						iLockNumber3			=	0;
	[NonSerialized]	public	int						iLockNumber4			=	0;
	[NonSerialized]	public	int						iLockNumber5			=	0;

	[NonSerialized]	public	GameObject				goZmLockNum1			=	null;
	[NonSerialized]	public	GameObject				goZmLockNum2			=	null;
	[NonSerialized]	public	GameObject				goZmLockNum3			=	null;
	[NonSerialized]	public	GameObject				goZmLockNum4			=	null;
	[NonSerialized]	public	GameObject				goZmLockNum5			=	null;
	[NonSerialized]	public	UISprite				uisZmLockNum1			=	null;
	[NonSerialized]	public	UISprite				uisZmLockNum2			=	null;
	[NonSerialized]	public	UISprite				uisZmLockNum3			=	null;
	[NonSerialized]	public	UISprite				uisZmLockNum4			=	null;
	[NonSerialized]	public	UISprite				uisZmLockNum5			=	null;


	/// <summary>
	/// Title, sprite and load objects, all null at start.
	/// </summary>
	[NonSerialized]	public	GameObject				goStageStart			=	null;
	[NonSerialized]	public	GameObject				goStageStartTitle		=	null;
	[NonSerialized]	public	UISprite				uisStageStart			=	null;
	[NonSerialized]	public	GameObject				goStageStartLoad		=	null;



	/// <summary>
	/// Starts false and is kept apart from the zoom object fields, so it can differ from whether
	/// those objects exist.
	/// </summary>
	[NonSerialized]	public	bool					bZoomFlg				=	false;
	[NonSerialized]	public	GameObject 				goWhite 				= 	null;

	/// <summary>
	/// Object, collider, button manager and atlas for one background, each null at start.
	/// </summary>
	[NonSerialized] public	GameObject 				goBg 					= 	null;
	[NonSerialized] public	BoxCollider				bcBg					=	null;
	[NonSerialized] public	GameButtonManager		gbmBg					=	null;
	[NonSerialized] public	UIAtlas					uiaBg					=	null;

	/// <summary>
	/// Nineteen serialized atlas slots, the same count as the goPanelView fields; each stays null
	/// unless set in the Inspector.
	/// </summary>
	public			UIAtlas					uiaBgView1				= 	null;
	public			UIAtlas					uiaBgView2				= 	null;
	public			UIAtlas					uiaBgView3				= 	null;
	public			UIAtlas					uiaBgView4				= 	null;
	public			UIAtlas					uiaBgView5				= 	null;
	public			UIAtlas					uiaBgView6				= 	null;
	public			UIAtlas					uiaBgView7				= 	null;
	public			UIAtlas					uiaBgView8				= 	null;
	public			UIAtlas					uiaBgView9				= 	null;
	public			UIAtlas					uiaBgView10				= 	null;
	public			UIAtlas					uiaBgView11				= 	null;
	public			UIAtlas					uiaBgView12				= 	null;
	public			UIAtlas					uiaBgView13				= 	null;
	public			UIAtlas					uiaBgView14				= 	null;
	public			UIAtlas					uiaBgView15				= 	null;
	public			UIAtlas					uiaBgView16				= 	null;
	public			UIAtlas					uiaBgView17				= 	null;
	public			UIAtlas					uiaBgView18				= 	null;
	public			UIAtlas					uiaBgView19				= 	null;

	/// <summary>
	/// NonSerialized atlas field, separate from the nineteen serialized slots.
	/// </summary>
	[NonSerialized] public 	UIAtlas					uiaBgPrefab				=	null;

	/// <summary>
	/// Single object, null at start.
	/// </summary>
	[NonSerialized]	public	GameObject				goFrame					=	null;

	/// <summary>
	/// Index starting at 0; no bounds are checked here.
	/// </summary>
	[NonSerialized]	public	int						iHintStartIndex			=	0;

	/// <summary>
	/// Protected and without SerializeField, so Unity does not serialize it; each instance starts
	/// at 0.0.
	/// </summary>
	protected	float	fBlinkTime	=	0.0f;

	/// <summary>
	/// Private, not serialized, both 0 at start. The Rect is a struct, so its default has every
	/// field 0 rather than being null.
	/// </summary>
	int Width	= 0;
	int Height	= 0;
	Rect rect1;

	/// <summary>
	/// Two object references, null at start.
	/// </summary>
	[NonSerialized]	public	GameObject				goLoadPrefab			=	null;
	[NonSerialized]	public	GameObject				resObj					=	null;

	/// <summary>
	/// Nine private atlas fields, not serialized and not visible to other classes, plus two private
	/// object fields.
	/// </summary>
	[NonSerialized]	public	GameObject				goPanelObj			=	null;
	UIAtlas newAtlas1 = null;
	UIAtlas newAtlas2 = null;
	UIAtlas newAtlas3 = null;
	UIAtlas newAtlas4 = null;
	UIAtlas newAtlas5 = null;
	UIAtlas newAtlas6 = null;
	UIAtlas newAtlas7 = null;
	UIAtlas newAtlas8 = null;
	UIAtlas newAtlas9 = null;
	GameObject goZmBgLoad = null;
	GameObject targtObj = null;
	/// <summary>
	/// Private panel references, null at start.
	/// </summary>
	private GameObject HelpPanel		=	null;
	private GameObject resHelpPanel		=	null;
	GameObject UIPanel					=	null;

	/// <summary>
	/// Private counter starting at 0. It is a plain int, so nothing here caps it or resets it.
	/// </summary>
	private int itapCnt				=	0;

}
