using UnityEngine;

/**
 * @brief 单机游戏的网络接口
 */
public class OfflineMessage : CustomBufMessage {

}
