/*
 * Plays a cutscene as one phase of an organ chain and reports its start and end events to the
 * server. Active subscribes to the cinema end event, starts the movie and sends the start event if
 * one is configured. When the movie ends, the phase either completes at once or resends the end
 * event every five seconds. The resending stops when the owning chain sees the matching server
 * response or after twenty sends.
 */
using Albenor.Commons;
using Albenor.Commons.Network;
using System.Collections;
using UnityEngine;

// 组织体 -- 动画
public class OrganCinema :OrganBase
{
    /// <summary>
    /// Counts report sends and is never reset, so a reactivated phase continues the count instead
    /// of starting again at zero.
    /// </summary>
    int mReportTick = 0;

    public override void Active()
    {
        base.Active();

        // 这里面不止拖动一下镜头，也许会是在分镜中较复杂的镜头调动，所以OrganMovieItem信息目前不应该直接写进TeleportMode
        CinemaManager.instance.OnCinemeEndInvoke += OnCinemaEndInvoke;
        CinemaManager.instance.Execute(mOrganPhaseItem.movieItem.movieId);

        // 触发
        if (string.IsNullOrEmpty(mOrganPhaseItem.movieItem.startEventId) == false)
        {
            ProtoOrgan.C1252_OrganReportServerReqMessage req = new ProtoOrgan.C1252_OrganReportServerReqMessage();
            req.chainId = mChainId;
            req.eventId = mOrganPhaseItem.movieItem.startEventId;
            Albenor.Commons.Network.Notification reqMsg = GameServerHelper.GetInstance().GetMessage(1252);
            reqMsg.SetData(req);
            GameServerHelper.GetInstance().SendMessage(reqMsg);
        }
    }

    public override void DeActive()
    {
        base.DeActive();

        CinemaManager.instance.OnCinemeEndInvoke -= OnCinemaEndInvoke;

        if (string.IsNullOrEmpty(mOrganPhaseItem.movieItem.endEventId) == false) // 这里完成后才能结束
        {
            // Stopping by name halts every ReportServerRepeat run, including the fresh one each
            // run starts after its wait.
            StopCoroutine("ReportServerRepeat");
        }
    }

    void OnDestroy()
    {
        CinemaManager.instance.OnCinemeEndInvoke -= OnCinemaEndInvoke;
    }

    void OnCinemaEndInvoke(int movieID)
    {
        // The handler ignores movieID and unsubscribes at once, so only the first movie end after
        // Active drives this phase.
        CinemaManager.instance.OnCinemeEndInvoke -= OnCinemaEndInvoke;

        // 上报
        if (string.IsNullOrEmpty(mOrganPhaseItem.movieItem.endEventId) == false)
        {
            StartCoroutine("ReportServerRepeat");
        }
        else
        {
            if (OnOrganCompleteInvoke != null)
                OnOrganCompleteInvoke(this, true);
        }
    }

    IEnumerator ReportServerRepeat()
    {
        mReportTick++;

        ProtoOrgan.C1252_OrganReportServerReqMessage req = new ProtoOrgan.C1252_OrganReportServerReqMessage();
        req.chainId = mChainId;
        req.eventId = mOrganPhaseItem.movieItem.endEventId;
        Albenor.Commons.Network.Notification reqMsg = GameServerHelper.GetInstance().GetMessage(1252);
        reqMsg.SetData(req);
        GameServerHelper.GetInstance().SendMessage(reqMsg);

        if (mReportTick < 20)
        {
            // With the limit of 20, sends go out at about 0, 5, ..., 95 seconds: twenty sends and
            // nineteen waits before the forced completion below.
            yield return new WaitForSeconds(5.0f);
            StartCoroutine("ReportServerRepeat");
        }
        else
        {
            // 超时强行结束
            if (OnOrganCompleteInvoke != null)
                OnOrganCompleteInvoke(this, true);
        }
    }
}
