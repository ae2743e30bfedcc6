/*
 * Wraps one Unity WWW POST. The caller sets the target with OverrideUrl, the body with SetContent
 * and any extra headers with SetHeaders, then calls Send to start the request. After that it polls
 * Done and reads Error, ErrorInfo or ReadContent. Dispose releases the WWW and clears it, so Send
 * needs the URL and content set beforehand, and Done and ReadContent need Send to have run.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;
using System;

/**
 * @brief SimpleWWWMessage来提高WebRequest的速度，使用UnityEngine.WWW进行服务器发送数据的方法
 * @brief 在SimpleWWWNetwork中，写入对应的发送数据包，接受数据包并且解码，每次发送数据之后服务器自动断开连接
 * @parm 原始命令是由HttpMessgage修改而来，不应该直接销毁，只是改造了相关数据格式。
 */
public class SimpleWWWMessage : CustomBufMessage {
    private WWW _www;
    private string _wwwUrl;
    private string mPostString;
    private Dictionary<string,string> headers;
    private bool _error;

    public SimpleWWWMessage(){

    }

    public bool Done
    {
        get { return _www.isDone;}
    }

    public bool Error
    {
        // With no WWW, before Send or after Dispose, this reports an error instead of throwing.
        get { return _www != null ? !string.IsNullOrEmpty(_www.error) : true;}
    }

    public string ErrorInfo
    {
        get { return _www != null ? _www.error : "Missing WWW instance";}
    }

    

    public override void InitAsSendMessage(){
        base.InitAsSendMessage();
    }
    /// <summary>
    /// 设置推送的内容
    /// </summary>
    /// <param name="content"> String 推送至服务器的内容 </param>
    public void SetContent(string content){
        if(content == null){ 
            throw new ArgumentNullException("content");
        }
        mPostString = content;
    }

    /// <summary>
    /// 添加额外的Headers信息  
    /// </summary>
    public void SetHeaders(string pKey, string pValue){
        // The header map is created on first use, and a repeated key overwrites its earlier value.
        if (headers == null)
        {
            headers = new Dictionary<string, string>();
        }
        headers[pKey] = pValue;
    }
    /// <summary>
    /// 读取返回的内容
    /// </summary>
    /// <return String 返回从SendServerNetwork后的返回值</return>
    public string ReadContent()
    {
        return _www.text;
    }

    public void OverrideUrl(string url)
    {
        if(url == null){ 
            throw new ArgumentNullException("url");
        }
        _wwwUrl = url;
    }

    public void Send()
    {
        // With no headers the two-argument constructor is used, otherwise the headers are passed
        // along. The body is always encoded as UTF-8.
        if (headers == null || headers.Count == 0)
        {
            _www = new WWW(_wwwUrl, System.Text.Encoding.UTF8.GetBytes(mPostString));
        }
        else
        {
            _www = new WWW(_wwwUrl, System.Text.Encoding.UTF8.GetBytes(mPostString), headers);
        }
    }

    public void ResetBufferIndex()
    {
    }

    public void Dispose()
    {
        // Nulling the field makes a second Dispose do nothing, and Error then reads as true.
        if (_www != null) {
            _www.Dispose();
            _www = null;
        }
    }
}
