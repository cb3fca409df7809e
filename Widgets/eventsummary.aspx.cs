/*
 * Declares an empty subclass that takes all its behavior from Controls_eventsummary.
 */
using System.Web.UI;

public class widgets_eventsummary : Controls_eventsummary
{
}
