namespace Clients
{
    /// <summary>
    /// The type of the dialog or 'ALL' if it can connect to more then 1 type.
    /// </summary>
    public enum DialogType
    {
        /// <summary>
        /// Can connect to all Dialog types.
        /// </summary>
        ALL,

        /// <summary>
        /// Dialog used for Access Server type connection.
        /// </summary>
        AB,

        /// <summary>
        /// Dialog used for Access Hub type connection.
        /// </summary>
        AH,

        /// <summary>
        /// Dialog used for ML200 type connections.
        /// </summary>
        ML,

        /// <summary>
        /// Dialog used for DL600 type connections.
        /// </summary>
        DL600,

        /// <summary>
        /// Dialog used for all Alpha XL Digital type connections.
        /// </summary>
        XL,

        /// <summary>
        /// Dialog used for DL600l type connections.
        /// </summary>
        DLM600,

        /// <summary>
        /// Dialog that selects any client, whatever its type.
        /// </summary>
        ESELECT_CLIENT
    }
}
