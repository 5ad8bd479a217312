/*
 * A cell view that yields the base cell's visual elements followed by its own list of sub images,
 * with elements drawn in Covering mode. The copy constructor assigns the result of cloning the
 * source's list, so the copy does not hold the source's list reference.
 */
using System;
using System.Collections.Generic;
using DevAge.Drawing.VisualElements;
using DevAge.Drawing;

namespace SourceGrid.Cells.Views
{
    [Serializable]
    internal class MultiImages : Cell
    {
        public MultiImages()
        {
            ElementsDrawMode = ElementsDrawMode.Covering;
        }
        public MultiImages(MultiImages other): base(other)
        {
            mImages = (VisualElementList)other.mImages.Clone();
        }



        private VisualElementList mImages = new VisualElementList();
        public VisualElementList SubImages
        {
            get{return mImages;}
        }

        /// <summary>
        /// The base elements come first and the SubImages entries follow them in list order; adding
        /// to SubImages extends what this view yields.
        /// </summary>
        protected override IEnumerable<IVisualElement> GetElements()
        {
            foreach (IVisualElement el in GetBaseElements() )
                yield return el;
            
            foreach (IVisualElement el in SubImages)
                yield return el;
        }

        private IEnumerable<IVisualElement> GetBaseElements()
        {
            return base.GetElements ();
        }

        public override object Clone()
        {
            return new MultiImages(this);
        }
    }
}
