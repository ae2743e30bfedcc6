/*
 * Exception whose message names the data form, through its ToString, and the requested id that the
 * form does not have.
 */
using System;

/// <summary>
/// 无效数据请求异常
/// </summary>
public class InvalidDataRequestException : Exception
{
	protected const string exceptionMessageFormat = "DataForm {0} DO NOT have data {1}";

	public InvalidDataRequestException(ASteinDataForm form, int requestId) : base( string.Format(exceptionMessageFormat, form.ToString(), requestId) )
	{

	}
}
