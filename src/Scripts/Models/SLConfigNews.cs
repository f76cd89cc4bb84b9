/*
 * Data holder for one news item: post date, title, message, link.
 */
using System;

public class SLConfigNews
{
	public DateTime postDate;
	public string title;
	public string message;
	public string url;
	public string urlText;
}
