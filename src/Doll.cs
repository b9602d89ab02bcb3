/*
 * When the doll hits the spawned outer floor, it swaps to the doll3 sprite and destroys itself. A
 * new Doll3 prefab instance under Panel is then stored as Stage1's goDoll.
 */
using UnityEngine;

public class Doll : MonoBehaviour
{
    private Stage1 Stg1Obj;
    private GameObject goMngBoj;

    void Start()
    {
        goMngBoj = GameObject.Find("ManagerObj");
        Stg1Obj = goMngBoj.GetComponent<Stage1>();
    }

    /// <summary>
    /// Unity names instantiated copies with a "(Clone)" suffix, so only a spawned floor object
    /// matches the name test below.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        //外の地面と接触したなら、スプライト変更する
        if (collision.gameObject.name == "FloorClider2(Clone)")
        {
            UISprite uisDoll = (UISprite)gameObject.GetComponent("UISprite");

            uisDoll.spriteName = "bg1_doll3";

            gameObject.transform.localPosition = new Vector3(0, 0, 0);
            gameObject.transform.eulerAngles = new Vector3(0, 0, 0);

            // Destroy takes effect after the current frame, so the lines below still run.
            Destroy(gameObject);

            GameObject goPanel = GameObject.Find("Panel");
            Stg1Obj.goDoll = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                "Prefabs/GameSecne/View1/Doll3", goPanel.transform);
        }
    }
}
