/*
 * A coroutine-yieldable wait for a portrait token. Construction sends the request, and MoveNext
 * keeps the coroutine waiting until OnToken stores the token and sets IsDown.
 */
using System.Collections;
using Albenor.Commons.Asynchronous;
using UnityEngine;

/// <summary>
/// 有关Token的异步操作
/// </summary>
public class TokenVerificationOperation : IEnumerator
{
    public TokenVerificationOperation()
    {
        ZoneServerRequeset.SendPortraitTokenReq();
    }

    public  bool MoveNext()
    {
        // Returns false once OnToken has run, which ends the wait.
        return !IsDown;
    }

    public  void Reset()
    {
    }


    public bool IsDown { get; set; }

    public string Token { get; set; }

    public object Current
    {
        get
        {
            return null;
        }
    }

    public void OnToken(string token)
    {
        IsDown = true;
        Token = token;
    }
}
