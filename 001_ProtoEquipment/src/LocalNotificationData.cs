/*
 * Notification record whose id serves as its IClientData main key.
 */
using System;

public class LocalNotificationData : IClientData
{
	public int id;
	public String notiKey;
	public String fireTime;
	public int contentStrId;
	public int actionStrId;
	public int intervalType;


	public int MainKey
	{
		get {return id;}
	}
}
