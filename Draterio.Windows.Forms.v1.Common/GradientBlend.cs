/*
 * One position and factor pair of a gradient blend, each clamped to the range 0 to 1 when set. For
 * example, setting Position to 1.5 stores 1.0, and setting it to -0.2 stores 0. IsDefault is true
 * only when both values are zero.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace Draterio.Windows.Forms.v1.Common
{
    [Serializable(), TypeConverterAttribute(typeof(GradientBlendConverter))]
    public class GradientBlend : IDefault
    {
        private float PPosition = 0.0F;
        private float PFactor = 0.0F;

        public GradientBlend()
        {
        }

        [Browsable(false)]
        public bool IsDefault
        {
            get { return Position == 0 && Factor == 0; }
        }

        public float Position
        {
            get { return PPosition; }
            set
            {
                if (value > 1.0F)
                    PPosition = 1.0F;
                else if (value < 0.0F)
                    PPosition = 0.0F;
                else
                    PPosition = value;
            }
        }

        public float Factor
        {
            get { return PFactor; }
            set
            {
                if (value > 1.0F)
                    PFactor = 1.0F;
                else if (value < 0.0F)
                    PFactor = 0.0F;
                else
                    PFactor = value;
            }
        }
    }
}
