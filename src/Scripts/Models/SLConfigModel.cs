/*
 * Game settings whose defaults come from SLGameManager constants; the news and sales lists start
 * empty, not null.
 */
using System.Collections.Generic;

public class SLConfigModel
{
	public int initialHearts = SLGameManager.STARTING_HEARTS;
	public int videoAdAward = SLGameManager.VIDEO_AWARD;
	public bool canGetVideoHint = true;
	public bool showRatingPopup = true;
	public int newsletterAward = SLGameManager.NEWSLETTER_AWARD;
	public List<SLConfigNews> news = new List<SLConfigNews> ();
	public List<SLConfigSale> sales = new List<SLConfigSale> ();
}
