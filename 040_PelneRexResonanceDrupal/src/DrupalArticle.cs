/*
 * Carries the id and title of an article that uploads attach to.
 */
namespace PelneRex.Resonance.Drupal;

public class DrupalArticle
{
    public string? ArticleId { get; set; }
    public string? Title { get; set; }
}
