/*
 * Search filter for purchases. It holds each multi-select filter two ways: as a list of enum
 * values bound to the form, and as a long bit mask with one bit per enum value. SetMasks turns the
 * lists into masks and can drop the lists afterwards. GetListsFromMasks rebuilds the lists from
 * the masks. A mask of -1 has every bit set, and the list rebuilders can treat it as "all
 * selected".
 */
using Sellerix.Purchases.Global.Common.Enums;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Sellerix.Common;
using Sellerix.Extensions;

namespace Sellerix.Purchases.Web.Area.Areas.Purchase.Models
{
    public class SearchPurchase
    {
        public long? UserId { get; set; }

        [DataType(DataType.MultilineText)]
        public string TransactionIdFilter { get; set; }

        // работа с системой покупки
        public List<PurchaseSystemType> PurchaseSystemTypes { get; set; }
        /// <summary>
        /// Bit n is set when the PurchaseSystemType with numeric value n is selected.
        /// </summary>
        public long BitMaskForPurchaseSystem { get; set; }

        // работа со статусом
        public List<PurchaseStatusType> PurchaseStatusTypes { get; set; }
        public long BitMaskForPurchaseStatus { get; set; }

        // работа для shop items
        public List<string> ShopItemTypes { get; set; }
        /// <summary>
        /// These four shop-item masks are only ever reset to 0 here; ShopItemTypes is never turned
        /// into bits.
        /// </summary>
        public long BitMaskForFree { get; set; }
        public long BitMaskForDaily { get; set; }
        public long BitMaskForAmount { get; set; }
        public long BitMaskForItem { get; set; }

        public int? CompletedOnFrom { get; set; }
        public int? CompletedOnTo { get; set; }
        public bool IsGroupByUser { get; set; }

        public long? PurchaseIdFrom { get; set; }

        public long? PurchaseIdTo { get; set; }

        #region init

        /// <summary>
        /// Both masks start at -1, every bit set, so a fresh filter reads as "all systems and
        /// statuses" until SetMasks recomputes them.
        /// </summary>
        public SearchPurchase()
        {
            BitMaskForPurchaseSystem = -1;
            BitMaskForPurchaseStatus = -1;
        }

        #endregion

        /// <summary>
        /// The masks must be computed before the lists are cleared. Clearing first would leave both
        /// enum masks at 0.
        /// </summary>
        public void SetMasks(bool isCleanLists)
        {
            SetBitMaskForShopItem();
            SetBitMaskForPurchaseSystem();
            SetBitMaskForPurchaseStatus();
            if (isCleanLists)
            {
                ShopItemTypes = null;
                PurchaseSystemTypes = null;
                PurchaseStatusTypes = null;
            }
            
        }

        #region purchases system

        public void SetBitMaskForShopItem()
        {
            BitMaskForFree = 0;
            BitMaskForAmount = 0;
            BitMaskForItem = 0;
            BitMaskForDaily = 0;
        }

        /// <summary>
        /// Starts from 0, so a null or empty list gives mask 0 (nothing selected) rather than the
        /// constructor's -1. Each enum element found in the list sets the bit at its numeric value.
        /// </summary>
        public void SetBitMaskForPurchaseSystem()
        {
            BitMaskForPurchaseSystem = 0;
            if (PurchaseSystemTypes != null && PurchaseSystemTypes.Count > 0)
            {
               foreach (PurchaseSystemType element in EnumExt.Elements<PurchaseSystemType>())
                    if (PurchaseSystemTypes.Contains(element))
                        BitMaskForPurchaseSystem = CustomMask.SetBit(BitMaskForPurchaseSystem, (int) element);
            }
        }

        /// <summary>
        /// Same as the system mask, but the enum value is cast to byte for the bit index.
        /// </summary>
        public void SetBitMaskForPurchaseStatus()
        {
            BitMaskForPurchaseStatus = 0;
            if (PurchaseStatusTypes != null && PurchaseStatusTypes.Count > 0)
            {
                foreach (PurchaseStatusType element in EnumExt.Elements<PurchaseStatusType>())
                    if (PurchaseStatusTypes.Contains(element))
                        BitMaskForPurchaseStatus = CustomMask.SetBit(BitMaskForPurchaseStatus, (byte) element);
            }
        }

        #endregion

        /// <summary>
        /// Inverse of SetMasks, applied to the system and status masks only.
        /// </summary>
        public void GetListsFromMasks(bool skipIfSelectAll)
        {
            GetValueToPurchaseSystemList(skipIfSelectAll);
            GetValueToPurchaseStatusList(skipIfSelectAll);
        }

        public void GetValueToPurchaseSystemList(bool skipIfSelectAll)
        {
            // With skipIfSelectAll, a mask of exactly -1 gives a null list instead of every enum
            // element.
            if (skipIfSelectAll && BitMaskForPurchaseSystem == -1)
            {
                PurchaseSystemTypes = null;
                return;
            }

            // Otherwise the list holds each enum element whose bit is set, in enum order. Mask 0
            // gives an empty list, not null.
            PurchaseSystemTypes = EnumExt.Elements<PurchaseSystemType>().Where(element =>
                CustomMask.BitIsSet(BitMaskForPurchaseSystem, (int) element)).ToList();
        }

        public void GetValueToPurchaseStatusList(bool skipIfSelectAll)
        {
            if (skipIfSelectAll && BitMaskForPurchaseStatus == -1)
            {
                PurchaseStatusTypes = null;
                return;
            }

            PurchaseStatusTypes = EnumExt.Elements<PurchaseStatusType>().Where(element =>
                CustomMask.BitIsSet(BitMaskForPurchaseStatus, (byte) element)).ToList();
        }
    }
}
