/*
 * Lets the user edit a decision attribute on a Telerik map. In geofence mode each click adds a
 * polygon vertex with a draggable pin; in drive-time mode a click places the single location pin.
 * Assigning DecisionAttribute runs ApplyDecisionAttribute, which clears the map layers and redraws
 * the pins, polygon, zoom and center from the attribute. After that, clicks, drags, right-clicks,
 * zoom and pan write straight back into the same attribute object, and map points are matched to
 * attribute points by exact latitude and longitude. Routed commands handled in
 * UserControl_CanExecute and UserControl_Executed drive clearing and an Azure Maps place search,
 * whose results fill a popup and, when accepted, move the map view. The constructor needs a live
 * client session for the point limit, the map credentials and the user's default location.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Decisions;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public partial class MapControl : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// The one polygon shared by every geofence pin. It stays null until AddGeofencePoint
        /// creates it, and ResetPoints sets it back to null so the next added point starts a fresh
        /// polygon.
        /// </summary>
        private Telerik.Windows.Controls.Map.MapPolygon GeofencePolygon = null;
        /// <summary>
        /// Drag state. A left button press on a pin sets it, mouse moves on the map read it, and
        /// the map's left button release clears it. While it is set, map clicks add no points.
        /// </summary>
        private Boolean IsDraggingPinPoint = false;
        /// <summary>
        /// The pin being dragged. It is null whenever IsDraggingPinPoint is false.
        /// </summary>
        private Telerik.Windows.Controls.Map.MapPinPoint DraggingPinPoint = null;

        /// <summary>
        /// Assigned only in the constructor outside design mode, so it stays null in the designer.
        /// It supplies the zoom and center whenever the attribute has none.
        /// </summary>
        private readonly MapLocationInfo DefaultMapLocationInfo;
        /// <summary>
        /// Null when no map credentials are configured. Control_StartSearch does nothing while this
        /// is null or empty.
        /// </summary>
        private readonly String _azureMapsSubscriptionKey;
        /// <summary>
        /// The value 10 remains only in design mode. At runtime the constructor replaces it with
        /// the configured value.
        /// </summary>
        private readonly Int32 MaxGeofencePoints = 10;

        #region Component Constructor

        /// <summary>
        /// Reads session configuration, so it can throw when no client session is available. The
        /// designer skips all of that code.
        /// </summary>
        public MapControl()
        {
            InitializeComponent();

            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // Floors the configured limit at 3. A setting of 0, or a missing setting, gives 3;
                // a setting of 12 stays 12. A polygon therefore always allows at least three
                // vertices.
                MaxGeofencePoints = Math.Max(ClientSessionHelper.CurrentSession.GetConfigValueOrDefault<Int32>("MaxNoGeofencePoints"), 3);

                // A missing item leaves creds null, and the null-conditional calls below then
                // leave the subscription key null.
                var creds = ClientSessionHelper.CurrentSession.GetClusterConfigRawValueOrDefault<CredentialsConfigurationItem>("MapControlConfiguration");
                if (creds?.Login == "Bing")
                {
                    // Stops construction when the configured Login names a provider this control
                    // no longer supports. The control is then never created.
                    throw new UserException("Bing Maps is no longer supported. Please update your map configuration to use Azure Maps.");
                }
                else
                {
                    _azureMapsSubscriptionKey = creds?.Password.GetDecryptedPassword();
                    var provider = new Telerik.Windows.Controls.Map.AzureMapProvider();
                    provider.SubscriptionKey = _azureMapsSubscriptionKey;
                    // Errors the provider reports during its own startup are shown to the user by
                    // mapProvider_InitializationFaulted, not thrown.
                    provider.InitializationFaulted += mapProvider_InitializationFaulted;
                    this.mainMap.Provider = provider;
                }

                // A per-user default location code takes precedence. Otherwise a fixed code is
                // used, and both go through the same lookup.
                if (ClientSessionHelper.CurrentSession.DoesUserSettingHaveValue("MapControl_DefaultLocationCode"))
                {
                    var locationCode = ClientSessionHelper.CurrentSession.GetUserSettingValue<String>("MapControl_DefaultLocationCode");
                    DefaultMapLocationInfo = UserSettingsHelper.GetMapLocationInfo(locationCode);
                }
                else
                {
                    DefaultMapLocationInfo = UserSettingsHelper.GetMapLocationInfo("NAM");
                }
            }
        }

        #endregion

        #region Helper Properties

        /// <summary>
        /// Computed from the attribute's runtime type. Any attribute that is not drive time,
        /// including null, counts as Geofence. Nothing raises a change for it except
        /// ApplyDecisionAttribute.
        /// </summary>
        public MapControlMode CurrentMode
        {
            get
            {
                if (this.DecisionAttribute is DecisionAttributeDriveTime)
                {
                    return MapControlMode.Drivetime;
                }
                else
                {
                    return MapControlMode.Geofence;
                }
            }
        }

        /// <summary>
        /// Null unless the attribute is a geofence one. Code throughout tests this before touching
        /// geofence data.
        /// </summary>
        public DecisionAttributeGeofence DecisionAttributeGeofence
        {
            get => this.DecisionAttribute as DecisionAttributeGeofence;
        }

        /// <summary>
        /// Null unless the attribute is a drive-time one. At most one of the two typed views is
        /// non-null at any time.
        /// </summary>
        public DecisionAttributeDriveTime DecisionAttributeDriveTime
        {
            get => this.DecisionAttribute as DecisionAttributeDriveTime;
        }
        #endregion

        #region Dependency Properties
        /// <summary>
        /// The change callback redraws the map each time a new attribute object is assigned.
        /// Changes inside the same object do not fire it.
        /// </summary>
        public static readonly DependencyProperty DecisionAttributeProperty =
            DependencyProperty.Register(
                "DecisionAttribute",
                typeof(IDecisionAttribute),
                typeof(MapControl),
                new PropertyMetadata(null, OnDecisionAttributeChanged)
            );

        public IDecisionAttribute DecisionAttribute
        {
            get => (IDecisionAttribute)GetValue(DecisionAttributeProperty);
            set => SetValue(DecisionAttributeProperty, value);
        }

        /// <summary>
        /// Exceptions from the redraw are shown to the user here. Otherwise they would surface from
        /// the property setter or a binding update.
        /// </summary>
        private static void OnDecisionAttributeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var mapControl = sender as MapControl;
                if (mapControl != null)
                {
                    mapControl.ApplyDecisionAttribute();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Bound to the search popup. Commands, the backdrop click and accepting a result change it
        /// through SetCurrentValue.
        /// </summary>
        public static readonly DependencyProperty IsSearchPopupVisibleProperty =
            DependencyProperty.Register(
                "IsSearchPopupVisible",
                typeof(Boolean),
                typeof(MapControl),
                new PropertyMetadata(false)
            );

        public Boolean IsSearchPopupVisible
        {
            get => (Boolean)GetValue(IsSearchPopupVisibleProperty);
            set => SetValue(IsSearchPopupVisibleProperty, value);
        }

        /// <summary>
        /// The query text. Both search commands stay disabled while it is null or empty.
        /// </summary>
        public static readonly DependencyProperty SearchTextProperty =
            DependencyProperty.Register(
                "SearchText",
                typeof(String),
                typeof(MapControl),
                new PropertyMetadata(String.Empty)
            );

        public String SearchText
        {
            get => (String)GetValue(SearchTextProperty);
            set => SetValue(SearchTextProperty, value);
        }

        /// <summary>
        /// True while a search request is in flight. It blocks a second search and disables
        /// CancelSearch.
        /// </summary>
        public static readonly DependencyProperty IsSearchingProperty =
            DependencyProperty.Register(
                "IsSearching",
                typeof(Boolean),
                typeof(MapControl),
                new PropertyMetadata(false)
            );

        public Boolean IsSearching
        {
            get => (Boolean)GetValue(IsSearchingProperty);
            set => SetValue(IsSearchingProperty, value);
        }

        /// <summary>
        /// Replaced as a whole list after each search, never changed in place.
        /// </summary>
        public static readonly DependencyProperty SearchResultsProperty =
            DependencyProperty.Register(
                "SearchResults",
                typeof(List<AzureSearchLocation>),
                typeof(MapControl),
                new PropertyMetadata(null)
            );

        public List<AzureSearchLocation> SearchResults
        {
            get => (List<AzureSearchLocation>)GetValue(SearchResultsProperty);
            set => SetValue(SearchResultsProperty, value);
        }

        /// <summary>
        /// The result that AcceptSearch zooms to. AcceptSearch stays disabled while it is null.
        /// </summary>
        public static readonly DependencyProperty SelectedSearchResultProperty =
            DependencyProperty.Register(
                "SelectedSearchResult",
                typeof(AzureSearchLocation),
                typeof(MapControl),
                new PropertyMetadata(null)
            );

        public AzureSearchLocation SelectedSearchResult
        {
            get => (AzureSearchLocation)GetValue(SelectedSearchResultProperty);
            set => SetValue(SelectedSearchResultProperty, value);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Rebuilds the map from the attribute only. ResetPoints is called with
        /// clearDecisionAttributePoints false so the stored points survive the clearing step.
        /// </summary>
        public void ApplyDecisionAttribute()
        {
            try
            {
                this.ResetPoints(clearDecisionAttributePoints: false);

                if (this.DecisionAttributeGeofence != null)
                {
                    if (this.DecisionAttributeGeofence.Geofence != null && this.DecisionAttributeGeofence.Geofence.Points != null && this.DecisionAttributeGeofence.Geofence.Points.Any())
                    {
                        foreach (var point in this.DecisionAttributeGeofence.Geofence.Points)
                        {
                            // updatePoints is false because these points already exist in the
                            // attribute; true would append each one a second time. If the stored
                            // list holds more points than MaxGeofencePoints, AddGeofencePoint
                            // throws, and the catch below wraps that error.
                            this.AddGeofencePoint(new Telerik.Windows.Controls.Map.Location(point.Latitude, point.Longitude), updatePoints: false);
                        }
                    }

                    if (this.DecisionAttributeGeofence.MapZoomLevel.HasValue)
                    {
                        mainMap.ZoomLevel = this.DecisionAttributeGeofence.MapZoomLevel.Value;
                    }
                    else
                    {
                        mainMap.ZoomLevel = this.DefaultMapLocationInfo.ZoomLevel;
                    }

                    // The stored center is used only when both latitude and longitude are present.
                    // One value alone falls back to the default location.
                    if (this.DecisionAttributeGeofence.MapCenterPointLatitude.HasValue && this.DecisionAttributeGeofence.MapCenterPointLongitude.HasValue)
                    {
                        mainMap.Center = new Telerik.Windows.Controls.Map.Location(this.DecisionAttributeGeofence.MapCenterPointLatitude.Value, this.DecisionAttributeGeofence.MapCenterPointLongitude.Value);
                    }
                    else
                    {
                        mainMap.Center = new Telerik.Windows.Controls.Map.Location(DefaultMapLocationInfo.Latitude, DefaultMapLocationInfo.Longtitude);
                    }
                }
                else if (this.DecisionAttributeDriveTime != null)
                {
                    if (this.DecisionAttributeDriveTime.Longitude.HasValue && this.DecisionAttributeDriveTime.Latitude.HasValue)
                    {
                        // Besides placing the pin, updatePoint true sets UseLatLong to true and
                        // writes the same coordinates back into the attribute.
                        this.SetLocationPoint(new Telerik.Windows.Controls.Map.Location(this.DecisionAttributeDriveTime.Latitude.Value, this.DecisionAttributeDriveTime.Longitude.Value), updatePoint: true);
                    }

                    if (this.DecisionAttributeDriveTime.MapZoomLevel.HasValue)
                    {
                        mainMap.ZoomLevel = this.DecisionAttributeDriveTime.MapZoomLevel.Value;
                    }
                    else
                    {
                        mainMap.ZoomLevel = this.DefaultMapLocationInfo.ZoomLevel;
                    }

                    if (this.DecisionAttributeDriveTime.MapCenterPointLatitude.HasValue && this.DecisionAttributeDriveTime.MapCenterPointLongitude.HasValue)
                    {
                        mainMap.Center = new Telerik.Windows.Controls.Map.Location(this.DecisionAttributeDriveTime.MapCenterPointLatitude.Value, this.DecisionAttributeDriveTime.MapCenterPointLongitude.Value);
                    }
                    else
                    {
                        mainMap.Center = new Telerik.Windows.Controls.Map.Location(DefaultMapLocationInfo.Latitude, DefaultMapLocationInfo.Longtitude);
                    }
                }

                // CurrentMode is computed, so bindings learn of a mode change only through this
                // explicit notification.
                RaisePropertyChanged("CurrentMode");
            }
            catch (Exception ex)
            {
                throw new PelneRexException("Failed to apply the provided GeofencePoints to the current map", ex);
            }
        }

        /// <summary>
        /// With the default true, it also empties the attribute's points or drive-time coordinates.
        /// Called with false, it clears only what is drawn.
        /// </summary>
        public void ResetPoints(Boolean clearDecisionAttributePoints = true)
        {
            try
            {
                // The pins are copied into a list first because the loop changes the layer's
                // Items while it runs.
                List<Telerik.Windows.Controls.Map.MapPinPoint> removeItems = geofencePointLayer.Items.Cast<FrameworkElement>()
                                   .Where(item => item is Telerik.Windows.Controls.Map.MapPinPoint)
                                   .Select(item => (Telerik.Windows.Controls.Map.MapPinPoint)item)
                                   .ToList();

                foreach (var item in removeItems)
                {
                    if (clearDecisionAttributePoints)
                    {
                        // RemoveGeofencePoint also deletes the matching attribute point. The Clear
                        // further down then removes any point that did not match a pin.
                        this.RemoveGeofencePoint(item);
                    }
                    else
                    {
                        this.geofencePointLayer.Items.Remove(item);
                        // Detaching the handlers keeps removed pins from still reacting to clicks.
                        this.RemoveGeofencePointMouseEvents(item);
                    }
                }

                // Clearing the field forces AddGeofencePoint to build and attach a new polygon on
                // the next point.
                if (this.GeofencePolygon != null && this.geofencePolyLayer.Items.Contains(this.GeofencePolygon))
                {
                    this.geofencePolyLayer.Items.Remove(this.GeofencePolygon);
                    this.GeofencePolygon = null;
                }

                if (clearDecisionAttributePoints)
                {
                    // The geofence branch is checked first. The drive-time coordinates are nulled
                    // only when there is no geofence attribute with a point list.
                    if (this.DecisionAttributeGeofence != null && this.DecisionAttributeGeofence.Geofence != null && this.DecisionAttributeGeofence.Geofence.Points != null)
                    {
                        this.DecisionAttributeGeofence.Geofence.Points.Clear();
                    }
                    else if (this.DecisionAttributeDriveTime != null)
                    {
                        this.DecisionAttributeDriveTime.Latitude = null;
                        this.DecisionAttributeDriveTime.Longitude = null;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new UserException("Failed to reset the current geofence on the map", ex);
            }
        }

        #endregion

        #region Control Private Helper Methods
        /// <summary>
        /// Adds a pin and a polygon vertex together, so the pin layer and the vertex list grow in
        /// step. The attribute list also grows when updatePoints is true.
        /// </summary>
        private void AddGeofencePoint(Telerik.Windows.Controls.Map.Location location, Boolean updatePoints = true)
        {
            try
            {
                if (this.GeofencePolygon == null)
                {
                    // FindResource throws when the HoverBorderColor resource cannot be found. The
                    // general catch below then turns that into a UserException.
                    this.GeofencePolygon = new Telerik.Windows.Controls.Map.MapPolygon()
                    {
                        Fill = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)this.FindResource("HoverBorderColor")) { Opacity = 0.5 },
                        Stroke = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)this.FindResource("HoverBorderColor")),
                        StrokeThickness = 2,
                        Points = new Telerik.Windows.Controls.Map.LocationCollection()
                    };
                    this.geofencePolyLayer.Items.Add(this.GeofencePolygon);
                }

                // The limit counts polygon vertices. With a limit of 3, the fourth add finds Count
                // equal to 3 and throws the limit message instead of adding.
                if (this.GeofencePolygon.Points.Count < this.MaxGeofencePoints)
                {
                    var newPinPoint = new Telerik.Windows.Controls.Map.MapPinPoint();
                    Telerik.Windows.Controls.Map.MapLayer.SetLocation(newPinPoint, location);
                    this.geofencePointLayer.Items.Add(newPinPoint);
                    this.AttachGeofencePointMouseEvents(newPinPoint);

                    this.GeofencePolygon.Points.Add(location);

                    // When the attribute has no geofence or point list, the point appears on the
                    // map but is not stored.
                    if (updatePoints && this.DecisionAttributeGeofence != null)
                    {
                        if (this.DecisionAttributeGeofence.Geofence != null && this.DecisionAttributeGeofence.Geofence.Points != null)
                        {
                            this.DecisionAttributeGeofence.Geofence.Points.Add(new DecisionGeofencePoint()
                            {
                                Latitude = location.Latitude,
                                Longitude = location.Longitude
                            });
                        }
                    }
                }
                else
                {
                    throw new UserException($"You've reached the maximum amount of points ({MaxGeofencePoints}) that can be added to a geofence");
                }
            }
            catch (UserException)
            {
                // Rethrows limit errors unchanged so their message reaches the user, while other
                // failures are wrapped with a generic message.
                throw;
            }
            catch (Exception ex)
            {
                throw new UserException("Failed to add a new geofence point on the map", ex);
            }
        }

        /// <summary>
        /// Drive-time mode keeps exactly one pin. Every existing pin is removed before the new one
        /// is added.
        /// </summary>
        private void SetLocationPoint(Telerik.Windows.Controls.Map.Location location, Boolean updatePoint = true)
        {
            try
            {
                // ToList takes a snapshot because the loop below removes items from the same
                // collection.
                var existingPinPoints = geofencePointLayer.Items.Cast<Telerik.Windows.Controls.Map.MapPinPoint>().Select(existingPinPoint => existingPinPoint).ToList();
                foreach (Telerik.Windows.Controls.Map.MapPinPoint pinPoint in existingPinPoints)
                {
                    this.geofencePointLayer.Items.Remove(pinPoint);
                    this.RemoveGeofencePointMouseEvents(pinPoint);
                }

                var newPinPoint = new Telerik.Windows.Controls.Map.MapPinPoint();
                Telerik.Windows.Controls.Map.MapLayer.SetLocation(newPinPoint, location);
                this.geofencePointLayer.Items.Add(newPinPoint);
                this.AttachGeofencePointMouseEvents(newPinPoint);

                if (updatePoint && this.DecisionAttributeDriveTime != null)
                {
                    // Setting UseLatLong marks the coordinates as the location to use. A drag in
                    // mainMap_MouseMove updates only Latitude and Longitude.
                    this.DecisionAttributeDriveTime.UseLatLong = true;
                    this.DecisionAttributeDriveTime.Latitude = location.Latitude;
                    this.DecisionAttributeDriveTime.Longitude = location.Longitude;
                }
            }
            catch (Exception ex)
            {
                throw new UserException($"Failed to set the location point on the map", ex);
            }
        }

        /// <summary>
        /// Removes the pin, its handlers, the first polygon vertex at the pin's location and the
        /// first attribute point with the same exact latitude and longitude.
        /// </summary>
        private void RemoveGeofencePoint(Telerik.Windows.Controls.Map.MapPinPoint pinPoint)
        {
            try
            {
                var pinPointLocation = Telerik.Windows.Controls.Map.MapLayer.GetLocation(pinPoint);

                if (this.GeofencePolygon != null)
                {
                    for (var i = 0; i < this.GeofencePolygon.Points.Count; i++)
                    {
                        var locationPoint = this.GeofencePolygon.Points[i];
                        // Only the first equal vertex is removed. If two vertices share a
                        // location, the other one stays.
                        if (locationPoint == pinPointLocation)
                        {
                            this.GeofencePolygon.Points.RemoveAt(i);
                            break;
                        }
                    }
                }

                this.geofencePointLayer.Items.Remove(pinPoint);
                this.RemoveGeofencePointMouseEvents(pinPoint);

                if (this.DecisionAttributeGeofence != null)
                {
                    if (this.DecisionAttributeGeofence.Geofence != null && this.DecisionAttributeGeofence.Geofence.Points != null)
                    {
                        // Matching uses exact double equality, so it finds the point only if the
                        // stored coordinates were copied from the pin's location without change.
                        var deletePoint = this.DecisionAttributeGeofence.Geofence.Points.Where(point => point.Latitude == pinPointLocation.Latitude && point.Longitude == pinPointLocation.Longitude).FirstOrDefault();
                        if (deletePoint != null)
                        {
                            this.DecisionAttributeGeofence.Geofence.Points.Remove(deletePoint);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new UserException("Failed to remove a geofence point from the map", ex);
            }
        }

        /// <summary>
        /// Called for every pin added to the layer. The pin's left button press starts a drag, and
        /// its right button press removes it in geofence mode.
        /// </summary>
        private void AttachGeofencePointMouseEvents(Telerik.Windows.Controls.Map.MapPinPoint pinPoint)
        {
            try
            {
                pinPoint.MouseLeftButtonDown += pinPoint_MouseLeftButtonDown;
                pinPoint.MouseRightButtonDown += pinPoint_MouseRightButtonDown;
            }
            catch (Exception ex)
            {
                throw new PelneRexException("Failed to attach mouse events to the geofence pinpoint provided", ex);
            }
        }

        /// <summary>
        /// Always paired with removing a pin from the layer. Removing a handler that was never
        /// attached has no effect.
        /// </summary>
        private void RemoveGeofencePointMouseEvents(Telerik.Windows.Controls.Map.MapPinPoint pinPoint)
        {
            try
            {
                pinPoint.MouseLeftButtonDown -= pinPoint_MouseLeftButtonDown;
                pinPoint.MouseRightButtonDown -= pinPoint_MouseRightButtonDown;
            }
            catch (Exception ex)
            {
                throw new PelneRexException("Failed to remove mouse events from the geofence pinpoint provided", ex);
            }
        }
        #endregion

        #region Control Private Events

        #region Custom Map Search Events

        /// <summary>
        /// Runs without being awaited. A search already in flight or a missing subscription key
        /// makes the call do nothing except reset IsSearching.
        /// </summary>
        private async void Control_StartSearch()
        {
            try
            {
                if (!this.IsSearching && !String.IsNullOrEmpty(_azureMapsSubscriptionKey))
                {
                    // SetCurrentValue changes the value without replacing any binding set on the
                    // property.
                    this.SetCurrentValue(IsSearchingProperty, true);

                    var searchResults = await AzureGeocodingHelper.SearchLocationsAsync(this.SearchText, _azureMapsSubscriptionKey);
                    this.SetCurrentValue(SearchResultsProperty, searchResults);
                }
            }
            catch (Exception ex)
            {
                // Errors are shown here rather than thrown. This method is async void, so an
                // exception thrown out of it would not reach the command handler that called it.
                AppMessageExceptionHandler.HandleUIException(new ControlUserException("Failed to start a new search on the map", ex), "UI Policy");
            }
            finally
            {
                // Runs on every exit, so the flag never stays true after a failed request.
                this.SetCurrentValue(IsSearchingProperty, false);
            }
        }

        private void Control_AcceptSearch()
        {
            try
            {
                if (this.SelectedSearchResult != null)
                {
                    // Needs a BoundingBox of at least four values. Entries 2 and 1 give the first
                    // corner's latitude and longitude, and entries 0 and 3 give the second
                    // corner's.
                    var bingBoundingBox = new Telerik.Windows.Controls.Map.LocationRect(new Telerik.Windows.Controls.Map.Location(this.SelectedSearchResult.BoundingBox[2], this.SelectedSearchResult.BoundingBox[1]), new Telerik.Windows.Controls.Map.Location(this.SelectedSearchResult.BoundingBox[0], this.SelectedSearchResult.BoundingBox[3]));
                    this.mainMap.SetView(bingBoundingBox, false);

                    // The popup closes only after the view has been set. If building the view
                    // throws, the popup stays open.
                    this.SetCurrentValue(IsSearchPopupVisibleProperty, false);
                }
            }
            catch (Exception ex)
            {
                throw new ControlUserException("Failed to accept the search result on the map", ex);
            }
        }
        #endregion

        /// <summary>
        /// Ignored during a pin drag so that releasing a dragged pin does not also add a point.
        /// </summary>
        private void mainMap_MapMouseClick(object sender, Telerik.Windows.Controls.Map.MapMouseRoutedEventArgs eventArgs)
        {
            try
            {
                if (this.IsDraggingPinPoint)
                {
                    return;
                }

                switch (this.CurrentMode)
                {
                    case MapControlMode.Geofence:
                        // In geofence mode every click adds a vertex, up to the limit. In
                        // drive-time mode the click moves the single pin there.
                        this.AddGeofencePoint(eventArgs.Location, updatePoints: true);
                        break;
                    case MapControlMode.Drivetime:
                        this.SetLocationPoint(eventArgs.Location, updatePoint: true);
                        break;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Right-clicking a pin deletes it only in geofence mode. The drive-time pin cannot be
        /// removed this way.
        /// </summary>
        private void pinPoint_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                switch (this.CurrentMode)
                {
                    case MapControlMode.Geofence:
                        this.RemoveGeofencePoint((Telerik.Windows.Controls.Map.MapPinPoint)sender);
                        break;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void pinPoint_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Turns off map panning so that moving the mouse drags the pin instead of the map.
                // mainMap_MouseLeftButtonUp turns panning back on.
                this.mainMap.MouseDragMode = Telerik.Windows.Controls.Map.MouseDragBehavior.None;
                this.IsDraggingPinPoint = true;
                this.DraggingPinPoint = (Telerik.Windows.Controls.Map.MapPinPoint)sender;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Ends any pin drag. It runs on every left button release over the map, whether or not a
        /// drag was in progress.
        /// </summary>
        private void mainMap_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                this.IsDraggingPinPoint = false;
                this.DraggingPinPoint = null;

#pragma warning disable VSTHRD001
                // Queued on the dispatcher instead of run inline, so panning returns only after
                // the current mouse-up processing has finished.
                this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                {
                    this.mainMap.MouseDragMode = Telerik.Windows.Controls.Map.MouseDragBehavior.Drag;
                }));
#pragma warning restore VSTHRD001
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void mainMap_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (!this.IsDraggingPinPoint)
                {
                    return;
                }

                switch (this.CurrentMode)
                {
                    // In geofence mode a drag needs an existing polygon to update, so it stops
                    // here when there is none.
                    case MapControlMode.Geofence when this.GeofencePolygon == null:
                        return;
                }

                if (this.DraggingPinPoint != null)
                {
                    // The pin's location before the move. The loop below uses it to find the
                    // matching polygon vertex and attribute point.
                    var currentLocation = Telerik.Windows.Controls.Map.MapLayer.GetLocation(this.DraggingPinPoint);
                    var newLocation = Telerik.Windows.Controls.Map.Location.GetCoordinates(this.mainMap, e.GetPosition(this.mainMap));

                    // The pin moves on every mouse move. The vertex and attribute updates below
                    // follow it only when a match is found.
                    Telerik.Windows.Controls.Map.MapLayer.SetLocation(this.DraggingPinPoint, newLocation);

                    switch (this.CurrentMode)
                    {
                        case MapControlMode.Geofence:
                            for (var i = 0; i < this.GeofencePolygon.Points.Count; i++)
                            {
                                var locationPoint = this.GeofencePolygon.Points[i];
                                // Uses exact equality with the previous location. The vertex was
                                // written from the same value on the last move, so it keeps
                                // matching for the whole drag.
                                if (locationPoint == currentLocation)
                                {
                                    if (this.DecisionAttributeGeofence != null)
                                    {
                                        if (this.DecisionAttributeGeofence.Geofence != null && this.DecisionAttributeGeofence.Geofence.Points != null)
                                        {
                                            // Found by the old coordinates before any value is
                                            // overwritten. For example, a point stored at 10, 20
                                            // with the pin moved to 10.5, 20.2 is found at 10, 20
                                            // and then set to 10.5, 20.2.
                                            var matchingPoint = this.DecisionAttributeGeofence.Geofence.Points.Where(point => point.Latitude == locationPoint.Latitude && point.Longitude == locationPoint.Longitude).FirstOrDefault();
                                            if (matchingPoint != null)
                                            {
                                                matchingPoint.Latitude = newLocation.Latitude;
                                                matchingPoint.Longitude = newLocation.Longitude;
                                            }
                                        }
                                    }

                                    // Replacing the vertex by index redraws the polygon edge to
                                    // follow the pin.
                                    this.GeofencePolygon.Points[i] = newLocation;
                                    break;
                                }
                            }
                            break;
                        // Without a drive-time attribute nothing is stored. The pin still moves on
                        // the map.
                        case MapControlMode.Drivetime when this.DecisionAttributeDriveTime != null:
                            this.DecisionAttributeDriveTime.Latitude = newLocation.Latitude;
                            this.DecisionAttributeDriveTime.Longitude = newLocation.Longitude;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        #region Map User Control Interaction Events

        /// <summary>
        /// Leaving CanExecute at its default false disables any command not matched here.
        /// </summary>
        private void UserControl_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // Clear is enabled only when there is something to clear: at least one geofence
                // point, or both drive-time coordinates.
                if (e.Command == ResonanceCommands.ClearItem &&
                    ((this.DecisionAttributeGeofence != null &&
                        this.DecisionAttributeGeofence.Geofence != null &&
                        this.DecisionAttributeGeofence.Geofence.Points != null &&
                        this.DecisionAttributeGeofence.Geofence.Points.Any()
                        ) ||
                     (this.DecisionAttributeDriveTime != null &&
                        this.DecisionAttributeDriveTime.Latitude.HasValue &&
                        this.DecisionAttributeDriveTime.Longitude.HasValue
                     )))
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.StartSearch)
                {
                    // The "showdialog" variant also needs the popup to be closed, since running it
                    // opens the popup. The plain variant does not check the popup.
                    if (e.Parameter is String parameter && parameter == "showdialog")
                    {
                        if (!String.IsNullOrEmpty(this.SearchText) && !this.IsSearching && !this.IsSearchPopupVisible)
                        {
                            e.CanExecute = true;
                        }
                    }
                    else if (!String.IsNullOrEmpty(this.SearchText) && !this.IsSearching)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.AcceptSearch && this.SelectedSearchResult != null)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.CancelSearch && !this.IsSearching)
                {
                    e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void UserControl_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.ClearItem)
                {
                    // A full clear also empties the attribute, unlike the redraw done when a new
                    // attribute is assigned.
                    this.ResetPoints(clearDecisionAttributePoints: true);
                }
                else if (e.Command == ResonanceCommands.StartSearch)
                {
                    if (e.Parameter is String parameter && parameter == "showdialog")
                    {
                        this.SetCurrentValue(IsSearchPopupVisibleProperty, true);
                    }

                    // Opening the popup comes first, so the results appear inside it. The search
                    // itself continues after this handler returns.
                    Control_StartSearch();
                }
                else if (e.Command == ResonanceCommands.AcceptSearch && this.SelectedSearchResult != null)
                {
                    Control_AcceptSearch();
                }
                else if (e.Command == ResonanceCommands.CancelSearch)
                {
                    this.SetCurrentValue(IsSearchPopupVisibleProperty, false);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Keeps the attribute's zoom in step with the map so that ApplyDecisionAttribute restores
        /// the same zoom later.
        /// </summary>
        private void mainMap_ZoomChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.DecisionAttributeGeofence != null)
                {
                    this.DecisionAttributeGeofence.MapZoomLevel = mainMap.ZoomLevel;
                }
                else if (this.DecisionAttributeDriveTime != null)
                {
                    this.DecisionAttributeDriveTime.MapZoomLevel = mainMap.ZoomLevel;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Stores both center coordinates together. ApplyDecisionAttribute uses the stored center
        /// only when both are set.
        /// </summary>
        private void mainMap_CenterChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.DecisionAttributeGeofence != null)
                {
                    this.DecisionAttributeGeofence.MapCenterPointLatitude = mainMap.Center.Latitude;
                    this.DecisionAttributeGeofence.MapCenterPointLongitude = mainMap.Center.Longitude;
                }
                else if (this.DecisionAttributeDriveTime != null)
                {
                    this.DecisionAttributeDriveTime.MapCenterPointLatitude = mainMap.Center.Latitude;
                    this.DecisionAttributeDriveTime.MapCenterPointLongitude = mainMap.Center.Longitude;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Reports a failed provider startup, such as a rejected subscription key, without stopping
        /// the control.
        /// </summary>
        private void mapProvider_InitializationFaulted(object sender, Telerik.Windows.Controls.Map.InitializationFaultEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    AppMessageExceptionHandler.HandleUIException(e.Error, "UI Policy");
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        #region Search Popup Control Events

        /// <summary>
        /// A mouse press on the backdrop grid closes the search popup.
        /// </summary>
        private void fakePopupGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                this.SetCurrentValue(IsSearchPopupVisibleProperty, false);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Marking the press handled stops it from bubbling on to ancestor handlers, such as the
        /// grid handler above when this border sits inside that grid, so a click inside the popup
        /// leaves it open.
        /// </summary>
        private void fakePopupBorder_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                e.Handled = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Only left double-clicks on an element whose DataContext is a search location accept.
        /// Control_AcceptSearch then uses SelectedSearchResult, not the clicked element's data.
        /// </summary>
        private void searchResultsListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.ButtonState == MouseButtonState.Pressed && e.ChangedButton == MouseButton.Left)
                {
                    if (e.OriginalSource is FrameworkElement src && src.DataContext is AzureSearchLocation)
                    {
                        Control_AcceptSearch();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        /// <summary>
        /// Copies the current view to the clipboard as zoom, then latitude and longitude in
        /// current-culture format. Zoom 5 with center 40.5, -74.25 gives "5 - 40.5, -74.25".
        /// </summary>
        private void getCurrentLocationButton_Click(Object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.mainMap != null)
                {
                    Clipboard.SetText(String.Format("{0} - {1}, {2}", this.mainMap.ZoomLevel, this.mainMap.Center.Latitude, this.mainMap.Center.Longitude));
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void RaisePropertyChanged(string propertyName = null)
        {
            // The null-conditional call makes raising the event safe when nothing is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
