/*
 * Grid row model for one purchase. The constructor copies and converts fields from the DAL entity.
 * The HtmlString properties render coloured or linked cells from those fields, using the static
 * colour tables. The overridden href properties give the base PaginatedManageModel only a details
 * link; the other action links are null.
 */
using Sellerix.BaseCommon.Web.Area.Areas.BaseCommon.Models;
using Microsoft.AspNetCore.Html;
using Sellerix.Common;
using Sellerix.JqGrid;
using Sellerix.Purchases.Global.Common.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Net;

namespace Sellerix.Purchases.Web.Area.Areas.Purchase.Models
{
    public class PurchaseSmallModel : PaginatedManageModel
    {
        /// <summary>
        /// Set only by the constructor and read only by DetailsHref, which passes it on in the
        /// query string.
        /// </summary>
        private readonly bool _isBackToUser;

        #region properties

        [GridData(CanSearch = true, CanSort = true)]
        public long Id { get; set; }

        /// <summary>
        /// The grid key is UserId, not Id, and its cells link to the game user details page.
        /// </summary>
        [GridData(Key = true, CanSearch = true, Link = "/GameUser/Details", CanSort = true)]
        public long UserId { get; set; }

        /// <summary>
        /// UserId is a number, so it goes into the markup without HTML encoding.
        /// </summary>
        public HtmlString User => new HtmlString($"<a href=\"/GameUser/Details/{UserId}\">{UserId}</a>");

        [GridData(CanSearch = true, CanSort = true)]
        public PurchaseSystemType PurchaseSystem { get; set; }

        [GridData(CanSearch = true, CanSort = true)]
        public PurchaseStatusType Status { get; set; }

        /// <summary>
        /// Throws KeyNotFoundException if Status has no entry in ColorDictionaryForStatus. Add a
        /// colour whenever a status value is added.
        /// </summary>
        [Display(Name = "Status")]
        public HtmlString StatusHtml =>
            new HtmlString($"<b style=\"color: {ColorDictionaryForStatus[Status]};\">{Status}</b>");


        /// <summary>
        /// Same rule as StatusHtml: every PurchaseSystem value shown needs an entry in
        /// ColorDictionaryForType.
        /// </summary>
        [Display(Name = "Type")]
        public HtmlString TypeHtml =>
            new HtmlString($"<b style=\"color: {ColorDictionaryForType[PurchaseSystem]};\">{PurchaseSystem}</b>");

        [Display(Name = "Transaction id")]
        [MaxLength(256)]
        public string TransactionId { get; set; }

        /// <summary>
        /// TransactionId is HTML-encoded because it is free text placed inside markup; the
        /// fixed-width, pre-wrap span keeps long ids inside a 300px column.
        /// </summary>
        [Display(Name = "Transaction id")]
        public HtmlString TransactionIdHtml => new HtmlString("<span style=\"width: 300px;display: block;white-space: pre-wrap;overflow: auto;\">" + WebUtility.HtmlEncode(TransactionId) + "</span>");

        [Display(Name = "Package id")]
        [GridData(CanSearch = true, CanSort = true)]
        public string PackageId { get; set; }

        [Display(Name = "HardPrice in usd")]
        public string PriceInUsd { get; set; }

        [MaxLength(64)]
        [GridData(CanSearch = true, CanSort = true)]
        [Display(Name = "Price")]
        public float HardPrice { get; set; }

        [Display(Name = "Completed at")]
        [GridData(CanSearch = true, CanSort = true)]
        public DateTime Created { get; set; }

        #endregion

        #region init

        /// <summary>
        /// Static, so one table serves every row. Adding a PurchaseSystemType value without adding
        /// a colour here breaks TypeHtml for rows of that type.
        /// </summary>
        public static Dictionary<PurchaseSystemType, string> ColorDictionaryForType = new Dictionary<PurchaseSystemType, string>
        {
            {PurchaseSystemType.Default, "darkblue"},
            {PurchaseSystemType.GooglePlay, "aqua"},
            {PurchaseSystemType.Apple, "grey"},
        };

        /// <summary>
        /// Same rule for statuses: any PurchaseStatusType without a colour here makes StatusHtml
        /// throw for rows with that status.
        /// </summary>
        public static Dictionary<PurchaseStatusType, string> ColorDictionaryForStatus = new Dictionary<PurchaseStatusType, string>
        {
            {PurchaseStatusType.New, "blue"},
            {PurchaseStatusType.Success, "darkgreen"},
            {PurchaseStatusType.Completed, "green"},
            {PurchaseStatusType.Canceled, "red"}
        };

        public PurchaseSmallModel(DAL.Models.Purchase purchase, bool isBackToUser = false)
        {
            _isBackToUser = isBackToUser;
            Id = purchase.Id;
            UserId = purchase.UserId;
            // The entity's PurchaseSystem is cast to the enum, while Status is assigned as it is.
            PurchaseSystem = (PurchaseSystemType) purchase.PurchaseSystem;
            Status = purchase.Status;
            TransactionId = purchase.TransactionId;
            PackageId = purchase.PackageId;
            // Formatted by string concatenation, so a price of 5 becomes "5 USD".
            PriceInUsd = purchase.Price + " USD";
            HardPrice = purchase.HardPrice;
            // The entity stores Created as a count of seconds, which CustomDate turns into a
            // DateTime for display and sorting.
            Created = CustomDate.DateTimeFromSeconds(purchase.Created);
        }

        #endregion

        #region check

        /// <summary>
        /// Only DetailsHref is non-null; edit, delete, delete-confirm, delete-message and duplicate
        /// all give the base class null.
        /// </summary>
        protected override string EditHref => null;
        /// <summary>
        /// For Id 42 opened with isBackToUser true, this yields
        /// "/Purchase/Purchase/Details/42?isBackToUser=True", because bool formats as True or
        /// False.
        /// </summary>
        protected override string DetailsHref => $"/Purchase/Purchase/Details/{Id}?isBackToUser={_isBackToUser}";
        protected override string DeleteHref => null;

        protected override string DeleteConfirmHref => null;

        protected override string DeleteMessage => null;

        protected override string DuplicateHref => null;

        #endregion
    }
}
