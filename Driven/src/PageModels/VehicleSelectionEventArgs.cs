/*
 * Carries the vehicle option the user picked with each vehicle-chosen event.
 */
using System;
using Driven.Models;

namespace Driven.PageModels
{
    public class VehicleSelectionEventArgs : EventArgs
    {
        #region Properties

        public VehicleOptionModel Vehicle { get; set; }

        #endregion Properties
    }
}
