/*
 * Exposes the inherited CompletedOnFrom and CompletedOnTo seconds values as nullable DateTime
 * properties, converting both ways through CustomDate. A form can then bind dates while the base
 * search keeps numeric seconds.
 */
using Microsoft.AspNetCore.Html;
using Sellerix.Common;
using Sellerix.JqGrid.Models;
using Sellerix.Purchases.Common;
using Sellerix.Purchases.Global.Common;
using System;
using System.ComponentModel.DataAnnotations;


namespace Sellerix.Purchases.Web.Area.Areas.Purchase.Models
{
 public class SearchPurchaseModel : SearchPurchase
 {

	/// <summary>
	/// "{0:d}" shows a short date, in edit inputs too, so the time of day is hidden.
	/// </summary>
	[DisplayFormat(DataFormatString = "{0:d}", ApplyFormatInEditMode = true)]
	public DateTime? CompletedTimeOnFrom
	{
	 get
	 {
		// A missing seconds value reads as null, leaving the filter unset.
		if (CompletedOnFrom.HasValue)
		{
		 return CustomDate.DateTimeFromSeconds(CompletedOnFrom.Value);
		}
		return null;
	 }
	 set
	 {
		// Assigning null clears the stored seconds so an old bound stays out of the search.
		if (value.HasValue)
		{
		 CompletedOnFrom = CustomDate.SecondsSinceReferenceDate((DateTime)value);
		}
		else
		{
		 CompletedOnFrom = null;
		}
	 }
	}

	[DisplayFormat(DataFormatString = "{0:d}", ApplyFormatInEditMode = true)]
	public DateTime? CompletedTimeOnTo
	{
	 get
	 {
		if (CompletedOnTo.HasValue)
		{
		 return CustomDate.DateTimeFromSeconds(CompletedOnTo.Value);
		}
		return null;
	 }
	 set
	 {
		// The upper bound follows the same rules as CompletedTimeOnFrom.
		if (value.HasValue)
		{
		 CompletedOnTo = CustomDate.SecondsSinceReferenceDate((DateTime)value);
		}
		else
		{
		 CompletedOnTo = null;
		}
	 }
	}

 }



}
