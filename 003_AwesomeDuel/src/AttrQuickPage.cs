/*
 * Two quick-page tabs: Attribute is 0 and Skill is 1.
 */
using System;

public enum AttrQuickPage
{
    Attribute,
    Skill
}
