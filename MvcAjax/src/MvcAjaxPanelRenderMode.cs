/*
 * Chooses whether a panel's wrapper renders as a div or as a span.
 */
namespace MvcAjax
{
    public enum MvcAjaxPanelRenderMode
    {
        Block,
        Inline
    }
}
