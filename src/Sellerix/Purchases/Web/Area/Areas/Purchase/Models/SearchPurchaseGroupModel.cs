/*
 * View model that pairs a purchase search filter with a jqGrid grid model. The parameterless
 * constructor leaves both properties null.
 */
using Sellerix.JqGrid.Models;


namespace Sellerix.Purchases.Web.Area.Areas.Purchase.Models
{
 public class SearchPurchaseGroupModel
 {
	public JqWebGridModel WebGridModel { get; set; }
	public SearchPurchaseModel SearchPurchaseModel { get; set; }
	public SearchPurchaseGroupModel() { }

	public SearchPurchaseGroupModel(SearchPurchaseModel searchPurchaseModel, JqWebGridModel webGridModel)
	{
	 SearchPurchaseModel = searchPurchaseModel;
	 WebGridModel = webGridModel;
	}

 }
}
