// Stand-in for the FarPoint Spread grid control: the sheets an FpSpread holds.
using System;
using System.Collections.Generic;

namespace FarPoint.Win.Spread
{
    public class SheetViewCollection
    {
        private readonly FpSpread owner;
        private readonly List<SheetView> items = new List<SheetView>();

        internal SheetViewCollection(FpSpread owner)
        {
            this.owner = owner;
        }

        // The sheet the spread shows: the first one, or null when there is none.
        internal SheetView Shown
        {
            get { return items.Count > 0 ? items[0] : null; }
        }

        public void AddRange(SheetView[] sheets)
        {
            if (sheets == null)
            {
                throw new ArgumentNullException(nameof(sheets));
            }
            foreach (SheetView sheet in sheets)
            {
                if (sheet == null)
                {
                    throw new ArgumentNullException(nameof(sheets));
                }
                if (!items.Contains(sheet))
                {
                    items.Add(sheet);
                }
            }
            owner.ShowSheet(Shown);
        }

        public void Clear()
        {
            items.Clear();
            owner.ShowSheet(null);
        }

        public bool Contains(SheetView sheet)
        {
            return items.Contains(sheet);
        }
    }
}
