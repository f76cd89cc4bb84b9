/*
 * Writes analytics events to the Unity log as the event name followed by key=value pairs. A
 * verified purchase is logged with its product id and localized price string.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Purchasing;

// No analytics SDK is named by the game: events go to the log.
public class SLAnalyticsManager : Singleton<SLAnalyticsManager>
{
	protected SLAnalyticsManager()
	{
	}

	public static void LogEvent(string name, Dictionary<string, object> parameters = null)
	{
		// For example, name "x" with parameters a=1 and b=2 logs "Analytics: x a=1, b=2"; with no
		// parameters only the name follows the prefix.
		string values = parameters == null ? string.Empty : " " + string.Join (", ", parameters.Select (p => p.Key + "=" + p.Value));
		CustomDebug.Log ("Analytics: " + name + values);
	}

	public static void LogVerifiedPurchaseEvent(Product product)
	{
		LogEvent ("verified_purchase", new Dictionary<string, object> () {
			{ "product", product.definition.id },
			{ "price", product.metadata.localizedPriceString }
		});
	}
}
