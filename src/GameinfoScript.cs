using UnityEngine;

/// <summary>
/// Game state shared between scenes. The clear progress is kept in PlayerPrefs "ClearFlg", the key
/// GameManager.baseStart reads, so it lasts between runs; everything else lives for one run.
/// </summary>
public static class GameinfoScript {

	//挑戦中のステージ番号
	public static int challengeStageNum = 1;

	//エンディング用フラグ
	public static bool bBadEndFlg = false;
	public static bool bNomalEnd1Flg = false;
	public static bool bNomalEnd2Flg = false;
	public static bool bTrueEndFlg = false;

	public static bool bGbMngFlg = false;

	//カウントダウン用
	public static bool bCountDownFlg = false;
	public static int CountNo = 0;

	/// <summary>
	/// クリア済みの最大ステージ番号を返す。
	/// </summary>
	public static int getClearStage(){
		return PlayerPrefs.GetInt("ClearFlg", 0);
	}

	/// <summary>
	/// クリア済みの最大ステージ番号を保存する。
	/// </summary>
	public static void setClearStage(int stageNum){
		PlayerPrefs.SetInt("ClearFlg", stageNum);
	}

	/// <summary>
	/// 最近クリアしたステージ番号を返す。stageClear raises challengeStageNum right after the clear,
	/// so the stage just cleared is the one before it.
	/// </summary>
	public static int getRecentClearStage(){
		return challengeStageNum - 1;
	}
}
