/*
 * The kinds of task, with explicit numeric values 0 and 1.
 */
namespace KimUtils.Kim
{
    public enum TaskType
    {
        simple = 0,
        multiple = 1
    }
}
