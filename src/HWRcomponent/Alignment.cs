/*
 * Lists seven alignment options, with None first and therefore the default.
 */
namespace HWRcomponent
{
    public enum Alignment { None, LeftTop, RightTop, LeftBot, RightBot, MiddleTop, MiddleBot }
}
