/*
 * Holds one set of image processing settings behind getter and setter method pairs that store
 * values as given, with no range checks. Copies go through the copy constructor or the two
 * op_Assign forms, which each transfer the same twelve fields, so a new field has to be added to
 * all three. Dispose runs the standard pattern, but Destruct is empty, so disposal releases
 * nothing.
 */
using System.Windows.Forms;
using System;

namespace Velsalor.Project
{
    public class ProcessingParameter : IDisposable
    {

        private int m_brightness;
        private double m_brightnessBlue;
        private double m_brightnessGreen;
        private double m_brightnessRed;
        private int m_contrast;
        private int m_hue;
        private int m_saturation;
        private int m_falseColor;
        private int m_edge_detection_lower_threshold;
        private Boolean m_edge_detection_active;
        private Boolean m_edge_detection_l2_gradient;
        private double m_gamma;

        /// <summary>
        /// Produces an independent copy; rhs must not be null, as its fields are read directly.
        /// </summary>
        public ProcessingParameter(ProcessingParameter rhs)
        {
            m_brightness = rhs.m_brightness;
            m_brightnessBlue = rhs.m_brightnessBlue;
            m_brightnessGreen = rhs.m_brightnessGreen;
            m_brightnessRed = rhs.m_brightnessRed;
            m_contrast = rhs.m_contrast;
            m_gamma = rhs.m_gamma;
            m_hue = rhs.m_hue;
            m_saturation = rhs.m_saturation;
            m_falseColor = rhs.m_falseColor;
            m_edge_detection_lower_threshold = rhs.m_edge_detection_lower_threshold;
            m_edge_detection_active = rhs.m_edge_detection_active;
            m_edge_detection_l2_gradient = rhs.m_edge_detection_l2_gradient;
        }

        /// <summary>
        /// Every setting starts at 0 or false, gamma included.
        /// </summary>
        public ProcessingParameter()
        {
            m_brightness = 0;
            m_brightnessBlue = 0;
            m_brightnessGreen = 0;
            m_brightnessRed = 0;
            m_contrast = 0;
            m_hue = 0;
            m_saturation = 0;
            m_falseColor = 0;
            m_edge_detection_lower_threshold = 0;
            m_edge_detection_active = false;
            m_edge_detection_l2_gradient = false;
            m_gamma = 0;
        }

        unsafe private void Destruct()
        {
        }

        /// <summary>
        /// Copies rhs into this object, then points a at a fresh copy rather than at this object:
        /// after x.op_Assign(ref y, z), x holds z's values and y is a separate object equal to x,
        /// so later changes to x do not reach y.
        /// </summary>
        public void op_Assign(ref ProcessingParameter a, ProcessingParameter rhs)
        {
            m_brightness = rhs.m_brightness;
            m_brightnessBlue = rhs.m_brightnessBlue;
            m_brightnessGreen = rhs.m_brightnessGreen;
            m_brightnessRed = rhs.m_brightnessRed;
            m_contrast = rhs.m_contrast;
            m_gamma = rhs.m_gamma;
            m_hue = rhs.m_hue;
            m_saturation = rhs.m_saturation;
            m_falseColor = rhs.m_falseColor;
            m_edge_detection_lower_threshold = rhs.m_edge_detection_lower_threshold;
            m_edge_detection_active = rhs.m_edge_detection_active;
            m_edge_detection_l2_gradient = rhs.m_edge_detection_l2_gradient;
            // The copy is taken after the fields are assigned, so it carries rhs's values.
            ProcessingParameter tmp = new ProcessingParameter(this);
            {
                a = tmp;
            }
        }

        /// <summary>
        /// Copies rhs into this object and returns this same object, not a copy, so calls can be
        /// chained and the result aliases the target.
        /// </summary>
        public ProcessingParameter op_Assign(ProcessingParameter rhs)
        {
            m_brightness = rhs.m_brightness;
            m_brightnessBlue = rhs.m_brightnessBlue;
            m_brightnessGreen = rhs.m_brightnessGreen;
            m_brightnessRed = rhs.m_brightnessRed;
            m_contrast = rhs.m_contrast;
            m_gamma = rhs.m_gamma;
            m_hue = rhs.m_hue;
            m_saturation = rhs.m_saturation;
            m_falseColor = rhs.m_falseColor;
            m_edge_detection_lower_threshold = rhs.m_edge_detection_lower_threshold;
            m_edge_detection_active = rhs.m_edge_detection_active;
            m_edge_detection_l2_gradient = rhs.m_edge_detection_l2_gradient;
            return this;
        }


        public int Brightness()
        {
            return m_brightness;
        }

        public void Brightness(int value)
        {
            m_brightness = value;
        }

        public int Contrast()
        {
            return m_contrast;
        }

        public void Contrast(int value)
        {
            m_contrast = value;
        }

        public int Hue()
        {
            return m_hue;
        }

        public void Hue(int value)
        {
            m_hue = value;
        }

        public int Saturation()
        {
            return m_saturation;
        }

        public void Saturation(int value)
        {
            m_saturation = value;
        }

        public int FalseColor()
        {
            return m_falseColor;
        }

        public void FalseColor(int value)
        {
            m_falseColor = value;
        }

        public int EdgeDetectionLowerThreshold()
        {
            return m_edge_detection_lower_threshold;
        }

        public void EdgeDetectionLowerThreshold(int value)
        {
            m_edge_detection_lower_threshold = value;
        }

        public Boolean EdgeDetectionActive()
        {
            return m_edge_detection_active;
        }

        public void EdgeDetectionActive(Boolean value)
        {
            m_edge_detection_active = value;
        }

        public Boolean EdgeDetectionL2Gradient()
        {
            return m_edge_detection_l2_gradient;
        }

        public void EdgeDetectionL2Gradient(Boolean value)
        {
            m_edge_detection_l2_gradient = value;
        }

        /// <summary>
        /// The three channel brightness values are stored apart from Brightness; setting one leaves
        /// the others unchanged.
        /// </summary>
        public double BrightnessBlue()
        {
            return m_brightnessBlue;
        }

        public void BrightnessBlue(double value)
        {
            m_brightnessBlue = value;
        }


        public double BrightnessGreen()
        {
            return m_brightnessGreen;
        }

        public void BrightnessGreen(double value)
        {
            m_brightnessGreen = value;
        }

        public double BrightnessRed()
        {
            return m_brightnessRed;
        }

        public void BrightnessRed(double value)
        {
            m_brightnessRed = value;
        }

        public double Gamma()
        {
            return m_gamma;
        }

        public void Gamma(double value)
        {
            m_gamma = value;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Destruct();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
