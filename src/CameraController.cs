using UnityEngine;

public class CameraController : MonoBehaviour
{
    // 操作対象のカメラオブジェクト取得用変数
    private GameObject cam1,cam2;

    /// <summary>
    /// Awake runs before any Start, so both lookups happen first.
    /// </summary>
    void Awake(){
        cam1 = GameObject.Find ("");
        cam2 = GameObject.Find ("");
    }

    // Update is called once per frame
    void Update () {
    
    }
}
