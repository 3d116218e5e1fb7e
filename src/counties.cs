namespace DeleteUpdateItemsDb.Models
{
    /// <summary>
    /// The counties of Ireland, the places where the adverts offer work.
    /// </summary>
    public enum counties
    {
        Antrim, Armagh, Carlow, Cavan, Clare, Cork, Derry, Donegal, Down, Dublin, Fermanagh, Galway,
        Kerry, Kildare, Kilkenny, Laois, Leitrim, Limerick, Longford, Louth, Mayo, Meath, Monaghan,
        Offaly, Roscommon, Sligo, Tipperary, Tyrone, Waterford, Westmeath, Wexford, Wicklow
    }
}
