/*
 * Applies translated text and tooltips to a WPF element tree, matching each element by its Name.
 * TranslateControl starts at the given root. For each named FrameworkElement, SetComponentInfo
 * asks the base class's GetItemText for the name with the "Text" and "Tooltip" keys and passes the
 * results to SetText and SetTooltipText. EnumControls recurses depth-first through logical
 * children and switches to visual children below 3D elements.
 */
using DalteRia;
using System.Windows ;
using System.Windows.Controls ;
using System.Windows.Media ;
using System.Windows.Media.Media3D ;


namespace DalteRia.Toolkit.WPF
{
    using Window = System.Windows.Window;

    public class WpfControlTextTranslator : DalteRia.Toolkit.UI.ControlTextTranslatorBase, DalteRia.Toolkit.UI.IControlTextTranslator
    {
        public WpfControlTextTranslator(string[] arrTranslations )
            : base( arrTranslations )
        {
        }

        public WpfControlTextTranslator( DalteRia.Application app, params string[] arrAtomName )
            : base( app, arrAtomName )
        {
        }

        public WpfControlTextTranslator( DalteRia.Application app, WpfControlTextTranslator fatherTranslator, params string[] arrAtomName )
            : base( app, arrAtomName, fatherTranslator )
        {
        }

        #region component translation helper
        // don't translate controls outside the root
        // set component tooltip, label based on the component name
        // possible convention
        // tooltip : cm<ComponentName>Tooltip 
        // label : cm<ComponnetName>
        protected virtual void SetText( DependencyObject element, string strElementText )  
        {
            // The checks run from most to least specific. Window and HeaderedContentControl both
            // derive from ContentControl, so testing ContentControl earlier would write their
            // Content instead of a window's Title or a control's Header.
            if ( element is Window )
            {
                ( element as Window ).Title = strElementText ;
            }
            else if ( element is TextBlock )
            {
                ( element as TextBlock ).Text = strElementText ;
            }
            else if ( element is AccessText )
            {
                ( element as AccessText ).Text  = strElementText ;
            }
            else if ( element is HeaderedItemsControl )
            {
                ( element as HeaderedItemsControl ).Header = strElementText ;
            }
            else if ( element is HeaderedContentControl )
            {
                ( element as HeaderedContentControl ).Header = strElementText ;
            }
            else if ( element is ContentControl )
            {
                ContentControl control = element as ContentControl ;
                // Content that is already a non-string object, such as a panel of child elements,
                // is left alone so the text does not replace it. Only empty or plain-text content
                // is overwritten, and types matching none of the branches are ignored.
                if ( control.Content == null || control.Content is string )
                {
                    control.Content = strElementText ;
                }
            }
        }

        protected virtual void SetTooltipText( DependencyObject element, string strElementText )
        {
            // A null or empty string leaves any existing tooltip in place.
            if ( element is FrameworkElement && !string.IsNullOrEmpty( strElementText ) )
            {
                ( element as FrameworkElement ).ToolTip = strElementText ;
            }
        }

        protected virtual void SetComponentInfo( DependencyObject element )
        {
            if ( element is FrameworkElement )
            {
                string strItemText ;
                string strName = ( element as FrameworkElement ).Name;
                if ( !string.IsNullOrEmpty( strName ) )
                {
                    // Lookup keys are the element's Name plus a suffix: a button named btnOk is
                    // looked up as (btnOk, "Text") and (btnOk, "Tooltip"). Unnamed elements are
                    // skipped entirely.
                    strItemText = GetItemText( strName, "Text" ) ;
                    if ( !string.IsNullOrEmpty( strItemText ) )
                    {
                        SetText( element, strItemText ) ;
                    }
                    // Only null skips the call here, because an empty tooltip text is filtered
                    // inside SetTooltipText.
                    strItemText = GetItemText( strName, "Tooltip" );
                    if ( strItemText != null )
                    {
                        SetTooltipText( element, strItemText ) ;
                    }
                }
            }
        }

        private void SetComponent3DInfo( DependencyObject element )
        {
            DependencyObject child;
            // Children of a 3D element are reached through VisualTreeHelper rather than
            // LogicalTreeHelper. Each visual child is translated and then passed back to
            // EnumControls, so nested non-3D content returns to logical traversal.
            for ( int i = 0; i < VisualTreeHelper.GetChildrenCount( element ) ; i++ )
            {
                child = VisualTreeHelper.GetChild( element, i ) ;
                SetComponentInfo( child ) ;
                EnumControls( child ) ;
            }
        }

        private void EnumControls( DependencyObject element )
        {
            // Q : how do we determine if the element is 3D element and 2D element?
            // A : we assume that Viewport3D and derived types are 3D elements
            // there are currently 3 types of Viewport 3D
            // Viewport3D, Visual3D, Viewport3DVisual
            if ( element is Viewport3D || element is Visual3D || element is Viewport3DVisual )
            {
                SetComponent3DInfo( element ) ;
            }
            else
            {
                DependencyObject child ;

                // LogicalTreeHelper can yield children that are not DependencyObjects, such as a
                // plain string held as Content, so those are filtered out.
                foreach ( object obj in LogicalTreeHelper.GetChildren( element ) )
                {
                    child = obj as DependencyObject ;
                    if ( child != null )
                    {
                        SetComponentInfo( child ) ;
                        EnumControls( child ) ;
                    }
                }
            }
        }

        #endregion

        #region Interface member

        public virtual void TranslateControl( object obj )
        {
            DependencyObject root = obj as DependencyObject ;
            // if no tranlation, no need to go any further
            if ( m_hash.Keys.Count > 0 || m_fatherTranslator != null )
            {
                // The root is translated before its descendants, so a Window passed in also gets
                // its Title set.
                SetComponentInfo( root ) ;
                EnumControls( root ) ;
            }
        }
        #endregion
    }
}
