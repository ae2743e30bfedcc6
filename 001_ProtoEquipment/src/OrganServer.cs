/*
 * Reports a configured event to the server as one phase of an organ chain, resending it every five
 * seconds from activation. It stops when the chain's response handling completes and deactivates
 * the phase, or after twenty sends, when it completes itself.
 */
using System.Collections;
using UnityEngine;

// 组织体 -- 服务器上报
public class OrganServer : OrganBase
{
    int mReportTick = 0;
    public override void Active()
    {
        base.Active();

        StartCoroutine("ReportServerRepeat");
    }

    public override void DeActive()
    {
        base.DeActive();

        StopCoroutine("ReportServerRepeat");
    }

    IEnumerator ReportServerRepeat()
    {
        mReportTick++;

        ProtoOrgan.C1252_OrganReportServerReqMessage req = new ProtoOrgan.C1252_OrganReportServerReqMessage();
        req.chainId = mChainId;
        req.eventId = mOrganPhaseItem.reportItem.eventId;
        Albenor.Commons.Network.Notification reqMsg = GameServerHelper.GetInstance().GetMessage(1252);
        reqMsg.SetData(req);
        GameServerHelper.GetInstance().SendMessage(reqMsg);

        if (mReportTick < 20)
        {
            yield return new WaitForSeconds(5.0f);
            // Each run starts a fresh coroutine under the same name, so DeActive's StopCoroutine
            // by name can halt the cycle at any point.
            StartCoroutine("ReportServerRepeat");
        }
        else
        {
            // 超时强行结束
            if(OnOrganCompleteInvoke != null)
                OnOrganCompleteInvoke(this, true);
        }
    }
}
