/*
 * Krypton OutlookGrid group whose items are sorted with AlphanumComparatorFast.
 */
using JDHSoftware.Krypton.Toolkit.KryptonOutlookGrid;
using System.Collections;

namespace Kutuphane
{
    public class OutlookGridAlphaNumericGroup : OutlookGridDefaultGroup
    {
        private readonly IComparer comparer;

        public OutlookGridAlphaNumericGroup(IOutlookGridGroup parentGroup)
            : base(parentGroup)
        {
            AllowHiddenWhenGrouped = false;
            comparer = new AlphanumComparatorFast();
        }

        /// <summary>
        /// The getter always returns the comparer made in the constructor; the setter only passes
        /// its value on to the base property.
        /// </summary>
        public override IComparer ItemsComparer { get => comparer; set => base.ItemsComparer = value; }
    }
}
