/*
 * Moves its object in x and y at Speed units per second, scaled by frame time, and leaves z
 * unchanged. For example, Speed (2, 0) over a 0.5-second frame moves it 1 unit right. SetPosition
 * jumps it to a point directly.
 */
using UnityEngine;

public class Circle : MonoBehaviour {

    // グローバル座標渡し
    public Vector3 Speed;
    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {

        // 移動量
        Vector3 offset = new Vector3(Speed.x * Time.deltaTime, Speed.y * Time.deltaTime,0);
        MovePosition(offset);
    }

    // 座標移動
    public void SetPosition(Vector3 pos)
    {
        transform.position = pos;
    }
    // 座標追加
    public void MovePosition(Vector3 offset)
    {
        Vector3 move = transform.position;
        transform.position = new Vector3(move.x + offset.x, move.y + offset.y, move.z);
    }
}
