namespace RecordStation.Enums
{
    /// <summary>
    /// Тип шага КИМ
    /// </summary>
    public enum StepType
    {
    }

    /// <summary>
    /// Режим работы панели записи ГИА-9
    /// </summary>
    public enum OperationMode
    {
    }

    /// <summary>
    /// Состояние воспроизведения
    /// </summary>
    public enum PlayStatus
    {
    }

    /// <summary>
    /// Тип записи
    /// </summary>
    public enum RecordType
    {
    }
}
