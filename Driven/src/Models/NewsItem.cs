/*
 * Plain data holder for one news entry: an id, a title and a description.
 */
namespace Driven.Models
{
    public class NewsItem
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
    }
}
