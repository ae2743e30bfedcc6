/// <summary>
/// Shows toasts, modal alerts and a loading overlay through the dialog module, building each alert
/// in one shared AlertData. An alert needs InitAlert, which replaces that object, then the setters,
/// then ShowAlert, which closes and reopens dialog 1, 2 or 3 picked by alertType. The positive
/// setter forces one button, the negative raises it to two unless three is set, and the neutral
/// sets three, so the positive button goes first. Text, Sprite and LoadingShow also call InitAlert,
/// discarding an alert still being built. Text and Sprite open toast 0 or 5, or pass the data to an
/// open one.
/// </summary>
public static class AlertHelper
{
	private static AlertData mAlertData = null;
	private static bool loadingAlertOpen;

	/// <summary>
	/// 类似Android Toast
	/// </summary>
	/// <param name="text"></param>
	/// <param name="duration"></param>
	public static void Text(string text, float duration = 3)
	{
		if (string.IsNullOrEmpty(text))
			return;

		InitAlert(null);

		mAlertData.content = text;
		mAlertData.duration = duration;

		if (!SteinModuleManager.GetInstance().IsOpen(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 0))
		{
			SteinModuleManager.GetInstance().OpenUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 0, mAlertData);
		}
		else
		{
			SteinModuleManager.GetInstance().CallModule(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 5, mAlertData);
		}
	}

	public static void Sprite(int type, string text, string extra = null, float duration = 3)
	{
		if (string.IsNullOrEmpty(text))
			return;

		InitAlert(null);

		ToastSpriteData mAlertData = new ToastSpriteData();
		mAlertData.mType = type;
		mAlertData.mContent = text;
		mAlertData.mExtra = extra;
		mAlertData.mDuration = duration;

		if (!SteinModuleManager.GetInstance().IsOpen(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 5))
		{
			SteinModuleManager.GetInstance().OpenUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 5, mAlertData);
		}
		else
		{
			SteinModuleManager.GetInstance().CallModule(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 6, mAlertData);
		}
	}

	/// <summary>
	/// 初始化Alert数据，Data为Alert回调中的返回参数
	/// </summary>
	/// <param name="Data"></param>
	public static void InitAlert(object Data = null)
	{
		mAlertData = new AlertData ();
		mAlertData.Data = Data;
		mAlertData.duration = 0;
	}

	/// <summary>
	/// 设置主按钮信息、回调
    /// time 自动关闭
    /// 建议渲染文本字符串用 [color code] + string + [-]
	/// </summary>
	/// <param name="btnName"></param>
	/// <param name="callback"></param>
	public static void SetAlertButtonPositive(string btnName, AlertDelegate callback, float time = 0)
	{
		mAlertData.alertType = AlertType.SingleBtn;
		mAlertData.BtnName_Positive = btnName;
		mAlertData.OnBtnPositive = callback;
        mAlertData.duration = time;
	}

	/// <summary>
	/// 设置第三按钮信息、回调
	/// </summary>
	/// <param name="btnName"></param>
	/// <param name="callback"></param>
	public static void SetAlertButtonNeutrual(string btnName, AlertDelegate callback)
	{
		mAlertData.alertType = AlertType.ThreeBtn;
		mAlertData.BtnName_Neutrual = btnName;
		mAlertData.OnBtnNeutrual = callback;
	}


	/// <summary>
	/// 设置副按钮信息、回调
	/// </summary>
	/// <param name="btnName"></param>
	/// <param name="callbadk"></param>
	public static void SetAlertButtonNegative(string btnName, AlertDelegate callbadk = null)
	{
		if (mAlertData.alertType != AlertType.ThreeBtn)
		{
			mAlertData.alertType = AlertType.TwoBtn;
		}
		mAlertData.BtnName_Negative = btnName;
		mAlertData.OnBtnNegtive = callbadk;
	}

	/// <summary>
	/// 设置遮罩是否可被点击来关闭Alert，遮罩点击回调
	/// </summary>
	/// <param name="cancelable"></param>
	/// <param name="callback"></param>
	public static void SetAlertMask(bool cancelable, AlertDelegate callback)
	{
		mAlertData.maskCancelable = cancelable;
		mAlertData.OnMask = callback;
	}

    public static void SetContentClick(AlertDelegate callbadk)
    {
        mAlertData.OnContenClick = callbadk;
    }

	/// <summary>
	/// 设置Alert标题
	/// </summary>
	/// <param name="title"></param>
	public static void SetAlertTitle(string title)
	{
		mAlertData.title = title;
	}

	/// <summary>
	/// 设置主内容
	/// 建议渲染文本字符串用 [color code] + d42243 + [-]
	/// </summary>
	/// <param name="content"></param>
	public static void SetAlertContent(string content)
	{
		mAlertData.content = content;
	}

	/// <summary>
	/// 显示Alert
	/// </summary>
	public static void ShowAlert()
	{
		switch (mAlertData.alertType)
		{
			case AlertType.SingleBtn:
				SLog.Info("Alert", "Open single btn alert");
				SteinModuleManager.GetInstance().CloseUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 1);
				SteinModuleManager.GetInstance().OpenUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 1, mAlertData);
				break;
			case AlertType.TwoBtn:
				SLog.Info("Alert", "Open two btn alert");
				SteinModuleManager.GetInstance().CloseUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 2);
				SteinModuleManager.GetInstance().OpenUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 2, mAlertData);
				break;
			case AlertType.ThreeBtn:
				SLog.Info("Alert", "Open three btn alert");
				SteinModuleManager.GetInstance().CloseUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 3);
				SteinModuleManager.GetInstance().OpenUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 3, mAlertData);
				break;
			default:
				break;
		}
	}

	/// <summary>
    /// Open a loading page
	/// lastTime:自动关闭时间，lastTime为0代表No Auto Close
    /// 默认2s
	/// </summary>
	public static void LoadingShow(float lastTime = 2)
	{
        // Repeated calls are ignored while the overlay is open; the flag is not cleared
        // when the overlay closes itself on its timer, so the open state is checked too.
        if (loadingAlertOpen && SteinModuleManager.GetInstance().IsOpen(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 4))
            return;
        loadingAlertOpen = true;

        InitAlert(null);
        mAlertData.duration = lastTime;
		SteinModuleManager.GetInstance().OpenUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 4, mAlertData);
	}

	/// <summary>
    /// Close a Loading page
	/// </summary>
	public static void LoadingClose()
	{
        loadingAlertOpen = false;
		SteinModuleManager.GetInstance().CloseUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 4);
	}

	public static void openAlert(string title, string content, string lBtnName, AlertDelegate lCallback, string rBtnName, AlertDelegate rCallback = null)
	{
        InitAlert (null);
        SetAlertTitle (title);
        SetAlertContent (content);
        SetAlertButtonPositive (lBtnName, lCallback);
        SetAlertButtonNegative (rBtnName, rCallback);
        ShowAlert ();
    }

    public static void openAlert(string title, string content, string btnName, AlertDelegate callback = null)
    {
        InitAlert(null);
        SetAlertTitle(title);
        SetAlertContent(content);
        SetAlertButtonPositive(btnName, callback);
        ShowAlert();
    }
}
