/*
 * Keeps a respawn position and facing for its GameObject that always lags one ten-second interval
 * behind the latest sample. Start seeds the respawn point with the starting transform. Each time
 * the timer passes 10 seconds, Update promotes the previous sample to the respawn point and takes
 * a new sample. Because the first sample is only stored, the respawn point stays at the start
 * until about 20 seconds, and after that it is a place the object occupied roughly 10 to 20
 * seconds earlier.
 */
using UnityEngine;

public class RecordResurgencePos : MonoBehaviour
{
    /// <summary>
    /// 玩家的复活坐标（整十秒刷新）
    /// </summary>
    public Vector3 ResurgencePos { get { return resurgencePos; } }
    /// <summary>
    /// 玩家的复活面朝方向（整十秒刷新）
    /// </summary>
    public Vector3 ResurgenceAngle { get { return resurgenceAngle; } }

    /// <summary>
    /// 计时器（满10秒清零）
    /// </summary>
    private float timer = 0;
    /// <summary>
    /// 玩家的复活坐标（整十秒刷新）
    /// </summary>
    private Vector3 resurgencePos;
    /// <summary>
    /// 玩家的复活面朝方向（整十秒刷新）
    /// </summary>
    private Vector3 resurgenceAngle;
    /// <summary>
    /// 玩家的记录时间点数据时坐标（下一个10秒刷新玩家的记录时间点数据）
    /// </summary>
    private Vector3 lastRecordPos;
    /// <summary>
    /// 玩家的记录时间点数据时的朝向（下一个10秒刷新玩家的记录时间点数据）
    /// </summary>
    private Vector3 lastRecordAngle;

    private bool isFirstRecord;

    void Start()
    {
        //开始记录资源坐标，初始化
        resurgencePos = gameObject.transform.position;
        // This first facing keeps all three Euler angles. Later samples keep only the yaw.
        resurgenceAngle = gameObject.transform.eulerAngles;
        isFirstRecord = true;
    }


    void Update()
    {
        timer += Time.deltaTime;
        // The timer must be strictly greater than 10. Resetting it to 0 afterwards, rather than
        // subtracting 10, drops each frame's overshoot, so intervals run slightly longer than 10
        // seconds.
        if (timer > 10)
        {
            if (isFirstRecord)
            {

                //第一次记录，刚开始初始的，不赋值给复活坐标
                lastRecordPos = transform.position;
                // Pitch and roll are zeroed, so a respawn facing built from a sample only turns
                // around the vertical axis.
                lastRecordAngle = new Vector3(0, transform.eulerAngles.y, 0);
                isFirstRecord = false;
            }
            else
            {
                //这个是第二次记录，复活坐标应该为第一次的记录坐标
                resurgencePos = lastRecordPos;
                resurgenceAngle = lastRecordAngle;

                //(本次)记录坐标一定赋值给 “第一次记录的记录坐标”
                lastRecordPos = transform.position;
                lastRecordAngle = new Vector3(0, transform.eulerAngles.y, 0);
            }
            timer = 0;
        }
    }

}
